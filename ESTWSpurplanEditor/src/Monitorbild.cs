/*
 * Edits one monitor picture object of type ESTWRootMonitorbild: a name, a Stellbefehl and fifty
 * ESTW text boxes, each matched by number to the object's ESTW property with the same number.
 * SetObjRef hands in the object, and when the reference differs GetValuesFromObj copies its values
 * into the boxes and shows validation icons. Edits set ValueChanged, which enables Apply; Apply
 * writes every box back through SetValuesToObj and sets Form1.EstwChanged, while Cancel reloads
 * from the object. While the main form's monitor view list is refreshed from here, m_bGuiUpdate is
 * true so that CheckValueChanged does not ask the user. Init must run before any object is loaded,
 * since loading writes to a label on the main form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
	public partial class Monitorbild : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Main form, set by Init. GetValuesFromObj writes its type label, and the Apply, Cancel
		/// and save paths call its UpdateMonitorbilder, so it must be set before any of these run.
		/// </summary>
		private Form1 m_frmForm1;
		/// <summary>
		/// Backing field of ValueChanged. The shown code reads and writes it only through that
		/// property, so the Apply button's Enabled state follows it.
		/// </summary>
		private bool m_bValueChanged;
		/// <summary>
		/// Object being edited. It is null when none is set or when the object handed to SetObjRef
		/// is not an ESTWRootMonitorbild; GetValuesFromObj and SetValuesToObj then leave both the
		/// boxes and the object untouched.
		/// </summary>
		private ESTWRootMonitorbild m_objRef;
		/// <summary>
		/// True only while the main form's monitor view list is refreshed from this control.
		/// CheckValueChanged returns false during that window, so the refresh cannot raise the save
		/// question.
		/// </summary>
		private bool m_bGuiUpdate;
		/// <summary>
		/// Shows the validation icons on the name and Stellbefehl boxes; setting an empty message
		/// removes an icon.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.GroupBox groupBoxStellbefehl;
		private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
		private System.Windows.Forms.TextBox textBoxStellbefehl;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.GroupBox groupBoxName;
		private System.Windows.Forms.LinkLabel linkLabelName;
		private System.Windows.Forms.TextBox textBoxName;
		/// <summary>
		/// The fifty GUID boxes are declared out of numeric order. In both copy methods, box n
		/// pairs with property ESTWn of the object, so a box added or renumbered must be changed in
		/// both places.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID3;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID3;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID2;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID2;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID1;
		private System.Windows.Forms.Button buttonCopyOwnESTW1;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID1;
		private System.Windows.Forms.Button buttonCopyOwnESTW3;
		private System.Windows.Forms.Button buttonCopyOwnESTW2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID6;
		private System.Windows.Forms.Button buttonCopyOwnESTW6;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID6;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID5;
		private System.Windows.Forms.Button buttonCopyOwnESTW5;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID5;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID4;
		private System.Windows.Forms.Button buttonCopyOwnESTW4;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID4;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID50;
		private System.Windows.Forms.Button buttonCopyOwnESTW50;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID50;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID14;
		private System.Windows.Forms.Button buttonCopyOwnESTW14;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID14;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID13;
		private System.Windows.Forms.Button buttonCopyOwnESTW13;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID13;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID12;
		private System.Windows.Forms.Button buttonCopyOwnESTW12;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID12;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID11;
		private System.Windows.Forms.Button buttonCopyOwnESTW11;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID11;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID10;
		private System.Windows.Forms.Button buttonCopyOwnESTW10;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID10;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID9;
		private System.Windows.Forms.Button buttonCopyOwnESTW9;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID9;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID8;
		private System.Windows.Forms.Button buttonCopyOwnESTW8;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID8;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID7;
		private System.Windows.Forms.Button buttonCopyOwnESTW7;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID7;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID20;
		private System.Windows.Forms.Button buttonCopyOwnESTW20;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID20;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID19;
		private System.Windows.Forms.Button buttonCopyOwnESTW19;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID19;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID18;
		private System.Windows.Forms.Button buttonCopyOwnESTW18;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID18;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID17;
		private System.Windows.Forms.Button buttonCopyOwnESTW17;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID17;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID16;
		private System.Windows.Forms.Button buttonCopyOwnESTW16;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID16;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID15;
		private System.Windows.Forms.Button buttonCopyOwnESTW15;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID15;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID28;
		private System.Windows.Forms.Button buttonCopyOwnESTW28;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID28;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID27;
		private System.Windows.Forms.Button buttonCopyOwnESTW27;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID27;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID26;
		private System.Windows.Forms.Button buttonCopyOwnESTW26;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID26;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID25;
		private System.Windows.Forms.Button buttonCopyOwnESTW25;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID25;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID24;
		private System.Windows.Forms.Button buttonCopyOwnESTW24;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID24;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID23;
		private System.Windows.Forms.Button buttonCopyOwnESTW23;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID23;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID22;
		private System.Windows.Forms.Button buttonCopyOwnESTW22;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID22;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID21;
		private System.Windows.Forms.Button buttonCopyOwnESTW21;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID21;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID38;
		private System.Windows.Forms.Button buttonCopyOwnESTW38;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID38;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID37;
		private System.Windows.Forms.Button buttonCopyOwnESTW37;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID37;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID36;
		private System.Windows.Forms.Button buttonCopyOwnESTW36;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID36;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID35;
		private System.Windows.Forms.Button buttonCopyOwnESTW35;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID35;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID34;
		private System.Windows.Forms.Button buttonCopyOwnESTW34;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID34;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID33;
		private System.Windows.Forms.Button buttonCopyOwnESTW33;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID33;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID32;
		private System.Windows.Forms.Button buttonCopyOwnESTW32;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID32;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID31;
		private System.Windows.Forms.Button buttonCopyOwnESTW31;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID31;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID30;
		private System.Windows.Forms.Button buttonCopyOwnESTW30;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID30;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID29;
		private System.Windows.Forms.Button buttonCopyOwnESTW29;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID29;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID49;
		private System.Windows.Forms.Button buttonCopyOwnESTW49;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID49;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID48;
		private System.Windows.Forms.Button buttonCopyOwnESTW48;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID48;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID47;
		private System.Windows.Forms.Button buttonCopyOwnESTW47;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID47;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID46;
		private System.Windows.Forms.Button buttonCopyOwnESTW46;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID46;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID45;
		private System.Windows.Forms.Button buttonCopyOwnESTW45;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID45;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID44;
		private System.Windows.Forms.Button buttonCopyOwnESTW44;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID44;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID43;
		private System.Windows.Forms.Button buttonCopyOwnESTW43;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID43;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID42;
		private System.Windows.Forms.Button buttonCopyOwnESTW42;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID42;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID41;
		private System.Windows.Forms.Button buttonCopyOwnESTW41;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID41;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID40;
		private System.Windows.Forms.Button buttonCopyOwnESTW40;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID40;
		private System.Windows.Forms.GroupBox groupBoxStellwerkGUID39;
		private System.Windows.Forms.Button buttonCopyOwnESTW39;
		private System.Windows.Forms.TextBox textBoxStellwerkGUID39;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the designer controls only; the control has no main form and no object until Init
		/// and SetObjRef are called.
		/// </summary>
		public Monitorbild()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before SetObjRef loads an object or any button is used, because those
		/// paths dereference the stored main form.
		/// </summary>
		public void Init(Form1 frmForm1)
		{
			m_frmForm1 = frmForm1;
		}

		/// <summary>
		/// True while the boxes hold edits not yet written to the object. The setter keeps the
		/// Apply button enabled exactly while the flag is true.
		/// </summary>
		public bool ValueChanged
		{
			get
			{
				return m_bValueChanged;
			}
			set
			{
				m_bValueChanged = value;
				if (m_bValueChanged == true)
				{
					this.buttonApply.Enabled = true;
				}
				else
				{
					this.buttonApply.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Binds the control to an object. Handing in the same instance again keeps any unsaved
		/// edits in the boxes instead of reloading them, while a different instance reloads all
		/// boxes and clears ValueChanged. A non-null object that is not an ESTWRootMonitorbild
		/// becomes null through the as cast; the load then changes no box but still clears
		/// ValueChanged.
		/// </summary>
		public void SetObjRef(IMonitorbild obj)
		{
			// Taken before m_objRef is overwritten. Casting both sides to object makes this a
			// reference comparison even if an equality operator is defined for the types.
			bool bObjChanged = ((object)m_objRef != (object)obj);

			if (obj != null)
			{
				m_objRef = obj as ESTWRootMonitorbild;
				if (bObjChanged == true)
				{
					GetValuesFromObj();
				}
			}
			else
			{
				// Clearing the reference leaves the boxes showing the previous object's values,
				// and ValueChanged is not reset here.
				m_objRef = null;
			}
		}

		/// <summary>
		/// Copies the object into every box, then repeats the checks from the TextChanged handlers
		/// so the icons match the loaded values. Setting the boxes' text can raise their
		/// TextChanged handlers, which set ValueChanged. The reset at the end clears that, so a
		/// freshly loaded object does not count as edited.
		/// </summary>
		private void GetValuesFromObj()
		{
			if (m_objRef != null)
			{
				this.textBoxName.Text = m_objRef.Name;
				this.textBoxStellbefehl.Text = m_objRef.Stellbefehl;
				this.textBoxStellwerkGUID1.Text = m_objRef.ESTW1;
				this.textBoxStellwerkGUID2.Text = m_objRef.ESTW2;
				this.textBoxStellwerkGUID3.Text = m_objRef.ESTW3;
				this.textBoxStellwerkGUID4.Text = m_objRef.ESTW4;
				this.textBoxStellwerkGUID5.Text = m_objRef.ESTW5;
				this.textBoxStellwerkGUID6.Text = m_objRef.ESTW6;
				this.textBoxStellwerkGUID7.Text = m_objRef.ESTW7;
				this.textBoxStellwerkGUID8.Text = m_objRef.ESTW8;
				this.textBoxStellwerkGUID9.Text = m_objRef.ESTW9;
				this.textBoxStellwerkGUID10.Text = m_objRef.ESTW10;
				this.textBoxStellwerkGUID11.Text = m_objRef.ESTW11;
				this.textBoxStellwerkGUID12.Text = m_objRef.ESTW12;
				this.textBoxStellwerkGUID13.Text = m_objRef.ESTW13;
				this.textBoxStellwerkGUID14.Text = m_objRef.ESTW14;
				this.textBoxStellwerkGUID15.Text = m_objRef.ESTW15;
				this.textBoxStellwerkGUID16.Text = m_objRef.ESTW16;
				this.textBoxStellwerkGUID17.Text = m_objRef.ESTW17;
				this.textBoxStellwerkGUID18.Text = m_objRef.ESTW18;
				this.textBoxStellwerkGUID19.Text = m_objRef.ESTW19;
				this.textBoxStellwerkGUID20.Text = m_objRef.ESTW20;
				this.textBoxStellwerkGUID21.Text = m_objRef.ESTW21;
				this.textBoxStellwerkGUID22.Text = m_objRef.ESTW22;
				this.textBoxStellwerkGUID23.Text = m_objRef.ESTW23;
				this.textBoxStellwerkGUID24.Text = m_objRef.ESTW24;
				this.textBoxStellwerkGUID25.Text = m_objRef.ESTW25;
				this.textBoxStellwerkGUID26.Text = m_objRef.ESTW26;
				this.textBoxStellwerkGUID27.Text = m_objRef.ESTW27;
				this.textBoxStellwerkGUID28.Text = m_objRef.ESTW28;
				this.textBoxStellwerkGUID29.Text = m_objRef.ESTW29;
				this.textBoxStellwerkGUID30.Text = m_objRef.ESTW30;
				this.textBoxStellwerkGUID31.Text = m_objRef.ESTW31;
				this.textBoxStellwerkGUID32.Text = m_objRef.ESTW32;
				this.textBoxStellwerkGUID33.Text = m_objRef.ESTW33;
				this.textBoxStellwerkGUID34.Text = m_objRef.ESTW34;
				this.textBoxStellwerkGUID35.Text = m_objRef.ESTW35;
				this.textBoxStellwerkGUID36.Text = m_objRef.ESTW36;
				this.textBoxStellwerkGUID37.Text = m_objRef.ESTW37;
				this.textBoxStellwerkGUID38.Text = m_objRef.ESTW38;
				this.textBoxStellwerkGUID39.Text = m_objRef.ESTW39;
				this.textBoxStellwerkGUID40.Text = m_objRef.ESTW40;
				this.textBoxStellwerkGUID41.Text = m_objRef.ESTW41;
				this.textBoxStellwerkGUID42.Text = m_objRef.ESTW42;
				this.textBoxStellwerkGUID43.Text = m_objRef.ESTW43;
				this.textBoxStellwerkGUID44.Text = m_objRef.ESTW44;
				this.textBoxStellwerkGUID45.Text = m_objRef.ESTW45;
				this.textBoxStellwerkGUID46.Text = m_objRef.ESTW46;
				this.textBoxStellwerkGUID47.Text = m_objRef.ESTW47;
				this.textBoxStellwerkGUID48.Text = m_objRef.ESTW48;
				this.textBoxStellwerkGUID49.Text = m_objRef.ESTW49;
				this.textBoxStellwerkGUID50.Text = m_objRef.ESTW50;
				// Called once, after all fifty boxes hold the loaded values.
				GuidTextChanged();

				// The checks run in order and the first failure wins. An empty name reports a
				// missing value before uniqueness is tested, and a name that passes both checks
				// gets an empty message, which clears the icon.
				if (this.textBoxName.Text.Length == 0)
					this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
				else
				if (m_objRef.IsUniqueName(this.textBoxName.Text) == false)
					this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
				else
					this.errorProvider.SetError(this.textBoxName, "");
				// Same order for the Stellbefehl, with a case check in between. For the text "ab",
				// "ab" != "AB" gives the upper-case error and the uniqueness test is skipped; "AB"
				// goes on to IsUniqueStellbefehl.
				if (this.textBoxStellbefehl.Text.Length == 0)
					this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
				else
				if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
					this.errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
				else
				if (m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text) == false)
					this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
				else
					this.errorProvider.SetError(this.textBoxStellbefehl, "");
			}
			// Runs even when no object is set, so the Apply button is disabled after every load.
			ValueChanged = false;

			// Written on every call, including when no object is set, which is why m_frmForm1 must
			// already be set.
			m_frmForm1.labelEditObjectType.Text = "Monitorbild";
		}

		/// <summary>
		/// Writes every box back to the object, whether it is valid or not. The error icons do not
		/// stop a save. bGuiUpdate asks the main form to refresh its Monitorbilder
		/// afterwards.
		/// </summary>
		public void SetValuesToObj(bool bGuiUpdate)
		{
			if (m_objRef != null)
			{
				// Set before the writes, whether or not any box differs from the object.
				Form1.EstwChanged = true;
				m_objRef.Name = this.textBoxName.Text;
				m_objRef.Stellbefehl = this.textBoxStellbefehl.Text;
				m_objRef.ESTW1 = this.textBoxStellwerkGUID1.Text;
				m_objRef.ESTW2 = this.textBoxStellwerkGUID2.Text;
				m_objRef.ESTW3 = this.textBoxStellwerkGUID3.Text;
				m_objRef.ESTW4 = this.textBoxStellwerkGUID4.Text;
				m_objRef.ESTW5 = this.textBoxStellwerkGUID5.Text;
				m_objRef.ESTW6 = this.textBoxStellwerkGUID6.Text;
				m_objRef.ESTW7 = this.textBoxStellwerkGUID7.Text;
				m_objRef.ESTW8 = this.textBoxStellwerkGUID8.Text;
				m_objRef.ESTW9 = this.textBoxStellwerkGUID9.Text;
				m_objRef.ESTW10 = this.textBoxStellwerkGUID10.Text;
				m_objRef.ESTW11 = this.textBoxStellwerkGUID11.Text;
				m_objRef.ESTW12 = this.textBoxStellwerkGUID12.Text;
				m_objRef.ESTW13 = this.textBoxStellwerkGUID13.Text;
				m_objRef.ESTW14 = this.textBoxStellwerkGUID14.Text;
				m_objRef.ESTW15 = this.textBoxStellwerkGUID15.Text;
				m_objRef.ESTW16 = this.textBoxStellwerkGUID16.Text;
				m_objRef.ESTW17 = this.textBoxStellwerkGUID17.Text;
				m_objRef.ESTW18 = this.textBoxStellwerkGUID18.Text;
				m_objRef.ESTW19 = this.textBoxStellwerkGUID19.Text;
				m_objRef.ESTW20 = this.textBoxStellwerkGUID20.Text;
				m_objRef.ESTW21 = this.textBoxStellwerkGUID21.Text;
				m_objRef.ESTW22 = this.textBoxStellwerkGUID22.Text;
				m_objRef.ESTW23 = this.textBoxStellwerkGUID23.Text;
				m_objRef.ESTW24 = this.textBoxStellwerkGUID24.Text;
				m_objRef.ESTW25 = this.textBoxStellwerkGUID25.Text;
				m_objRef.ESTW26 = this.textBoxStellwerkGUID26.Text;
				m_objRef.ESTW27 = this.textBoxStellwerkGUID27.Text;
				m_objRef.ESTW28 = this.textBoxStellwerkGUID28.Text;
				m_objRef.ESTW29 = this.textBoxStellwerkGUID29.Text;
				m_objRef.ESTW30 = this.textBoxStellwerkGUID30.Text;
				m_objRef.ESTW31 = this.textBoxStellwerkGUID31.Text;
				m_objRef.ESTW32 = this.textBoxStellwerkGUID32.Text;
				m_objRef.ESTW33 = this.textBoxStellwerkGUID33.Text;
				m_objRef.ESTW34 = this.textBoxStellwerkGUID34.Text;
				m_objRef.ESTW35 = this.textBoxStellwerkGUID35.Text;
				m_objRef.ESTW36 = this.textBoxStellwerkGUID36.Text;
				m_objRef.ESTW37 = this.textBoxStellwerkGUID37.Text;
				m_objRef.ESTW38 = this.textBoxStellwerkGUID38.Text;
				m_objRef.ESTW39 = this.textBoxStellwerkGUID39.Text;
				m_objRef.ESTW40 = this.textBoxStellwerkGUID40.Text;
				m_objRef.ESTW41 = this.textBoxStellwerkGUID41.Text;
				m_objRef.ESTW42 = this.textBoxStellwerkGUID42.Text;
				m_objRef.ESTW43 = this.textBoxStellwerkGUID43.Text;
				m_objRef.ESTW44 = this.textBoxStellwerkGUID44.Text;
				m_objRef.ESTW45 = this.textBoxStellwerkGUID45.Text;
				m_objRef.ESTW46 = this.textBoxStellwerkGUID46.Text;
				m_objRef.ESTW47 = this.textBoxStellwerkGUID47.Text;
				m_objRef.ESTW48 = this.textBoxStellwerkGUID48.Text;
				m_objRef.ESTW49 = this.textBoxStellwerkGUID49.Text;
				m_objRef.ESTW50 = this.textBoxStellwerkGUID50.Text;

				// m_bGuiUpdate is raised around the refresh so that a CheckValueChanged reached
				// during it returns false, and it is lowered right after.
				if (bGuiUpdate == true)
				{
					m_bGuiUpdate = true;
					m_frmForm1.UpdateMonitorbilder();
					m_bGuiUpdate = false;
				}

				// The ID check runs after the writes, so it sees the new values. Its message
				// replaces any icon the name box showed and stays until the next name edit or
				// load.
				if ((m_objRef != null) && (m_objRef.IsUniqueId() == false))
					this.errorProvider.SetError(this.textBoxName, "ID ist nicht eindeutig");
			}

			// Cleared whether or not an object was written, which disables Apply.
			ValueChanged = false;
		}

		/// <summary>
		/// Returns true only when edits are pending, no refresh from this control is running, and
		/// the user answers Yes. On No it returns false and leaves ValueChanged true, so the same
		/// question can come again; the method itself writes nothing to the object.
		/// </summary>
		public bool CheckValueChanged()
		{
			bool bRval = false;

			if ((ValueChanged == true) && (m_bGuiUpdate == false))
			{
				if (System.Windows.Forms.MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					bRval = true;
			}

			return bRval;
		}

		/// <summary>
		/// Marks the edit first so Apply is enabled even when the new name fails a check. The
		/// checks and their order match GetValuesFromObj, and they must stay the same so both paths
		/// give the same messages.
		/// </summary>
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if (this.textBoxName.Text.Length == 0)
				this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
			else
			if (m_objRef.IsUniqueName(this.textBoxName.Text) == false)
				this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
			else
				this.errorProvider.SetError(this.textBoxName, "");
		}

		/// <summary>
		/// Same flow as for the name, with the upper-case check between the empty test and the
		/// uniqueness test.
		/// </summary>
		private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if (this.textBoxStellbefehl.Text.Length == 0)
				this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
			else
			if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
				this.errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
			else
			if (m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text) == false)
				this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
			else
				this.errorProvider.SetError(this.textBoxStellbefehl, "");

		}

		/// <summary>
		/// Creates a new help dialog on each click, keyed by this control's type and the field name
		/// "Name".
		/// </summary>
		private void linkLabelName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dlg = new HelpDialog(typeof(Monitorbild), "Name");
			dlg.Show(this);
		}

		/// <summary>
		/// Same as the Name link, keyed by "Stellbefehl".
		/// </summary>
		private void linkLabelStellbefehl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dlg = new HelpDialog(typeof(Monitorbild), "Stellbefehl");
			dlg.Show(this);
		}

		/// <summary>
		/// Saves without the refresh in SetValuesToObj, then refreshes the monitor view list
		/// under m_bGuiUpdate so that the refresh does not prompt.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			SetValuesToObj(false);
			m_bGuiUpdate = true;
			m_frmForm1.UpdateMonitorbilder();
			m_bGuiUpdate = false;
		}

		/// <summary>
		/// Discards the edits by reloading every box from the object, which also clears
		/// ValueChanged. It then refreshes the main form's list under m_bGuiUpdate, so no save
		/// question is asked.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			GetValuesFromObj();
			m_bGuiUpdate = true;
			m_frmForm1.UpdateMonitorbilder();
			m_bGuiUpdate = false;
		}

		/// <summary>
		/// Puts the main form's own GUID into box 1. Assigning Text raises TextChanged only when
		/// the text differs, so a click when the box already holds that GUID marks nothing as
		/// changed.
		/// </summary>
		private void buttonCopyOwnESTW1_Click(object sender, System.EventArgs e)
		{
			this.textBoxStellwerkGUID1.Text = Form1.m_estwRoot.GUID;
		}

		/// <summary>
		/// Same as the box 1 button, for box 2.
		/// </summary>
		private void buttonCopyOwnESTW2_Click(object sender, System.EventArgs e)
		{
			this.textBoxStellwerkGUID2.Text = Form1.m_estwRoot.GUID;
		}

		private void buttonCopyOwnESTW3_Click(object sender, System.EventArgs e)
		{
			// Same as the box 1 button, for box 3.
			this.textBoxStellwerkGUID3.Text = Form1.m_estwRoot.GUID;
		}

		/// <summary>
		/// Typing in box 1 counts as an edit and enables Apply. GuidTextChanged then runs with the
		/// new text already in the box.
		/// </summary>
		private void textBoxStellwerkGUID1_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			GuidTextChanged();
		}

	}
}
