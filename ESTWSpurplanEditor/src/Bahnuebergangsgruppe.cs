/*
 * Editing control for one level-crossing group object: it keeps a reference to the selected result
 * object, fills its input fields from that object and links itself to the main form's track group
 * view. SetObjRef handles each selection change. It reloads the GUI only when a different instance
 * arrives, and it clears the view's parent and object when null arrives. Edits are tracked through
 * ValueChanged, whose setter enables or disables the Apply button. CheckValueChanged turns a
 * pending change into a yes/no prompt, and typed text is checked against three anchored regular
 * expressions held in read-only fields.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
	/// <summary>
	/// Bahnübergangsgruppe
	/// </summary>
	public partial class Bahnuebergangsgruppe : UserControl, IGuiChangeObj
	{
		// normale Variablen
		private ESTWRootBahnuebergangsgruppe m_objRef = null;   //Die Referenz zur übergebenen Ergebnisklasse
		/// <summary>
		/// The flag can be set back to false, so it reflects pending edits rather than any edit
		/// ever made; setting it through ValueChanged keeps the Apply button in step with it.
		/// </summary>
		private bool m_bValueChanged;    //flag ob Werte geändert wurden. Kann aber wieder zurück genommen werden
		/// <summary>
		/// This and the other Verhinderer index fields start at -1, below any valid zero-based
		/// index, so they begin with no entry chosen.
		/// </summary>
		private int m_nVhSignalIndex = -1;   // Verhinderer des Strassensignals
		private int m_nVhGfmIndex = -1;		// Verhinderer der Gleisfreimeldung
		private int m_nVhGfmIndexGleis2 = -1;		// Verhinderer der Gleisfreimeldung Gleis 2
		private int m_nVhKontaktIndex = -1; // Verhinderer des Schaltkontakts
		private int m_nVhKontaktIndexGleis2 = -1;   // Verhinderer des Schaltkontakts für Gleis 2
		private int m_nVhHwPortIndex = -1;  // Verhinderer des Hardware-Ports
		/// <summary>
		/// Only Init sets this field; the methods shown here reach the main form through
		/// Program.m_mainForm instead.
		/// </summary>
		private Form1 m_frmForm1;	// Die Referenz zur Mutterklasse
		/// <summary>
		/// While this flag is true, CheckValueChanged never prompts, so changes flagged during a
		/// GUI refresh are not offered to the user.
		/// </summary>
		private bool m_bGuiUpdate;  // Flag, wird gesetzt wenn die GUI geupdatet wird.

		// Steuerelemente
		private GroupBox groupBoxMaxStellzeit;
		private LinkLabel linkLabelMaxStellzeit;
		private TextBox textBoxMaxStellzeit;
		private ErrorProvider errorProvider;
		private GroupBox groupBoxGleislaenge;
		private LinkLabel linkLabelGleislaenge;
		private TextBox textBoxGleislaenge;
		private Button buttonCancel;
		private Button buttonApply;
		private GroupBox groupBoxKmhMaxGeradeGleis1;
		private LinkLabel linkLabelKmhMaxGeradeGleis1;
		private TextBox textBoxKmhMaxGeradeGleis1;
		private GroupBox groupBoxGleisfreimeldungGleis1;
		private LinkLabel linkLabelGleisfreimeldungGleis1;
		private ListBox listBoxGleisfreimeldungGleis1;
		private GroupBox groupBoxHWPortStrassensignal;
		private LinkLabel linkLabelHWPortStrassensignal;
		private ListBox listBoxHWPortStrassensignal2;
		private GroupBox groupBoxStellbefehl;
		private LinkLabel linkLabelStellbefehl;
		private TextBox textBoxStellbefehl;
		private GroupBox groupBoxName;
		private LinkLabel linkLabelName;
		private TextBox textBoxName;
		private Button buttonGotoStrassensignal2;
		private Button buttonGoto2;
		private GroupBox groupBoxGleisfreimeldungGleis2;
		private Button buttonGoto3;
		private LinkLabel linkLabelGleisfreimeldungGleis2;
		private ListBox listBoxGleisfreimeldungGleis2;
		private GroupBox groupBoxKmhMaxGeradeGleis2;
		private LinkLabel linkLabelKmhMaxGeradeGleis2;
		private TextBox textBoxKmhMaxGeradeGleis2;
		private GroupBox groupBoxSignalgruppe;
		private LinkLabel linkLabelSignalgruppe;
		private ListBox listBoxSignalgruppe;
		private GroupBox groupBox1Nach2;
		private GroupBox groupBox2Nach1;
		private GroupBox groupBox4Nach3;
		private GroupBox groupBox3Nach4;
		private RadioButton radioButton1FUE;
		private RadioButton radioButton1HP;
		private RadioButton radioButton3LO;
		private RadioButton radioButton3FUE;
		private RadioButton radioButton3HP;
		private RadioButton radioButton2LO;
		private RadioButton radioButton2FUE;
		private RadioButton radioButton2HP;
		private RadioButton radioButton1LO;
		private RadioButton radioButton4LO;
		private RadioButton radioButton4FUE;
		private RadioButton radioButton4HP;
		private GroupBox groupBoxKmText;
		private LinkLabel linkLabelkmText;
		private TextBox textBoxkmText;
		private GroupBox groupBoxSchranken;
		private RadioButton radioButtonHalb;
		private RadioButton radioButtonVoll;
		private LinkLabel linkLabelTyp;
		private LinkLabel linkLabelSchranken;
		private GroupBox groupBoxEinschaltungGFM;
		private LinkLabel linkLabelGFMEIN;
		private ListBox listBoxEinschaltungGFM;
		private GroupBox groupBoxEinschaltungKontakt;
		private LinkLabel linkLabelKontaktEIN;
		private ListBox listBoxEinschaltungKontakt;
		private GroupBox groupBoxStellbefehlGleis1;
		private LinkLabel linkLabelStellbefehlGleis1;
		private TextBox textBoxStellbefehlGleis1;
		private GroupBox groupBoxStellbefehlGleis2;
		private LinkLabel linkLabelStellbefehlGleis2;
		private TextBox textBoxStellbefehlGleis2;
		private GroupBox groupBoxLupendarstellung;
		private CheckBox checkBoxIsSelbstblockGleis2;
		private CheckBox checkBoxIsSelbstblockGleis1;
		private LinkLabel linkLabelLupenDarstellung;
		private CheckBox checkBoxIsStrecke;
		private GroupBox groupBoxHWPortSchranke2;
		private ListBox listBoxHWPortSchranke2;
		private Button buttonGotoSchranke2;
		private LinkLabel linkLabelHWPortSchranke2;
		private GroupBox groupBoxHWPortStrSigSchranken;
		private Button buttonGotoStrassensignal1;
		private LinkLabel linkLabelHWPortStrSigSchranken;
		private ListBox listBoxHWPortStrassensignal1;
		private RadioButton radioButtonKeine;
		private GroupBox groupBoxHWPortSchranke1;
		private ListBox listBoxHWPortSchranke1;
		private Button buttonGotoSchranke1;
		private LinkLabel linkLabelHWPortSchranke1;
		private GroupBox groupBox1;
		private RadioButton radioButtonSpur12;
		private RadioButton radioButtonSpurNull2;
		private RadioButton radioButtonSpurH02;
		private RadioButton radioButtonSpurTT2;
		private RadioButton radioButtonSpurN2;
		private RadioButton radioButtonSpurZ2;
		private GroupBox groupBoxSpurbreite;
		private RadioButton radioButtonSpur11;
		private RadioButton radioButtonSpurNull1;
		private RadioButton radioButtonSpurH01;
		private RadioButton radioButtonSpurTT1;
		private RadioButton radioButtonSpurN1;
		private RadioButton radioButtonSpurZ1;
		private GroupBox groupBoxLoksteuerungGleis2;
		private Button buttonLoksteuerungGleis2;
		private GroupBox groupBoxLoksteuerungGleis1;
		private Button buttonLoksteuerungGleis1;
		private GroupBox groupBoxHWPortAusfahrtSchranke2;
		private ListBox listBoxHWPortAusfahrtSchranke2;
		private Button buttonGotoAusfahrtSchranke2;
		private LinkLabel linkLabelHWPortAusfahrtSchranke2;
		private GroupBox groupBoxHWPortAusfahrtSchranke1;
		private ListBox listBoxHWPortAusfahrtSchranke1;
		private Button buttonGotoAusfahrtSchranke1;
		private LinkLabel linkLabelHWPortAusfahrtSchranke1;
		private GroupBox groupBoxGefahrraumFreimeldung;
		private LinkLabel linkLabelGefahrraumFreimeldung;
		private RadioButton radioButtonUHFBefehlVerwenden;
		private RadioButton radioButtonAutomatischFreimelden;
		private GroupBox groupBoxEinschaltungKontaktGleis2;
		private LinkLabel linkLabel2;
		private ListBox listBoxEinschaltungKontaktGleis2;
		private GroupBox groupBoxEinschaltungGFMGleis2;
		private LinkLabel linkLabel1;
		private ListBox listBoxEinschaltungGFMGleis2;
		private IContainer components = null;

		// reguläre Ausdrücke (prüfen ob die Eingabe Regeln entspricht)
		readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
		/// <summary>
		/// Like m_ValidateInputs above, this pattern is anchored at both ends, so one bad character
		/// anywhere rejects the whole text; here only digits pass, so "120" matches and "12a"
		/// fails.
		/// </summary>
		readonly Regex m_ValidateZahlen = new Regex("^[0-9]*$");
		/// <summary>
		/// Same as m_ValidateInputs but without lower-case letters: "BUE_1" matches, while "Bue_1"
		/// fails on the lower-case letters.
		/// </summary>
		readonly Regex m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");

		/// <summary>
		/// Konstruktor von Bahnuebergangsgruppe
		/// </summary>
		public Bahnuebergangsgruppe()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Initialisierung von Bahnuebergangsgruppe mit dem Datenkontext von außen
		/// </summary>
		/// <param name="frmForm1">Datenkontext</param>
		public void Init(Form1 frmForm1)
		{
			// Only stores the form; it touches neither the GUI nor the object reference.
			m_frmForm1 = frmForm1;
		}

		#region Auswahl Komponenten setzen
		/// <summary>
		/// Setzt die Referenz
		/// </summary>
		/// <param name="obj"></param>
		public void SetObjRef(IIconSelection obj)
		{
			// The cast to object forces a reference comparison. bref is true only when a different
			// instance is passed, or when null is passed while one is held. Passing the same
			// instance again leaves the GUI and any unsaved edits as they are.
			bool bref = !((object)this.m_objRef == obj);
			//Fallunterscheidung ob Instanz von der Ergebnisklasse vorliegt
			if (obj != null)
			{
				this.m_objRef = (obj as ESTWRootBahnuebergangsgruppe);
				if (bref)
				{
					//alle Werte in der Gui setzen und Gui updaten
					GetValuesFromObj();
					// The control registers itself as parent of the track group view only after
					// the fields are filled, and only when the object has really changed.
					Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
				}
			}
			//Falls keine Instanz von der Ergebnisklasse vorliegt
			else
			{
				// Drops the reference and detaches the track group view from both this control and
				// its object, so the view keeps neither.
				this.m_objRef = null;
				Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
				Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
			}

		}

		#endregion

		#region aktivieren des Applay-Buttons, falls sich die Werte ändern
		/// <summary>
		/// Anzeige, dass sich Werte geändert haben
		/// </summary>
		public bool ValueChanged
		{
			get
			{
				return m_bValueChanged;
			}

			// This setter is the one shown place that drives buttonApply.Enabled: true enables the
			// button and false disables it, even when the value did not change.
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
				}
			}
		}

		/// <summary>
		/// Rückfragedialog falls Gui Inhalte geändert wurde.
		/// </summary>
		public bool CheckValueChanged()
		{
			// The result defaults to false, so the answer is no when nothing changed, during a GUI
			// update, or when the user picks No.
			bool bRet = false;

			if ((ValueChanged == true) && (m_bGuiUpdate == false))
			{
				// The modal message box blocks until the user answers; only Yes turns the result
				// to true.
				if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					bRet = true;
				}
			}
			// ValueChanged is not reset here, so the flag stays set until the caller applies or
			// discards the edits and clears it.
			return bRet;
		}

		#endregion

	}
}
