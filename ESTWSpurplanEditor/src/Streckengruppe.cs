/*
 * Edits one ESTWRootStreckengruppe in a WinForms panel. SetObjRef takes an object,
 * GetValuesFromObj copies its fields into the controls and fills the selection lists from the
 * collections on Form1.m_estwRoot, and SetValuesToObj writes the controls back into that same
 * object when Übernehmen is pressed. Every change handler sets ValueChanged, which enables the
 * apply button, and most handlers also refresh an ErrorProvider message on their control. Cancel
 * reloads the controls from the object and so discards edits. List entries are shown as "[ID]
 * Name", and IDs are recovered by cutting the text after the opening bracket, so list text and
 * stored IDs must keep that shape. Init must run before an object is loaded, because loading,
 * applying and navigating all call into the Form1 it stores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Holds two pieces of state next to the controls: the edited object, and a dirty flag that
    /// drives the apply button.
    /// </summary>
    public class Streckengruppe : System.Windows.Forms.UserControl, IGuiChangeObj
    {
        /// <summary>
        /// The object being edited, or null when nothing is loaded; GetValuesFromObj and
        /// SetValuesToObj leave controls and object untouched while it is null.
        /// </summary>
        ESTWRootStreckengruppe m_objRef     = null;
        /// <summary>
        /// Main form passed in through Init; used for the type label, for the tree refresh after
        /// apply or cancel, and by the goto buttons, so it must be set before any of these run.
        /// </summary>
        Form1  m_frmForm1                   = null;
        /// <summary>
        /// Backing field of ValueChanged; true once any control has changed since the last load or
        /// apply.
        /// </summary>
        bool   m_bValueChanged              = false;
        /// <summary>
        /// Raised only around this control's own calls to Form1.UpdateStreckengruppen; while it is
        /// true, CheckValueChanged returns false without asking the user.
        /// </summary>
        bool   m_bGuiUpdate                 = false;

        private System.Windows.Forms.GroupBox groupBoxSignalgruppe;
        private System.Windows.Forms.LinkLabel linkLabelSignalgruppe;
        private System.Windows.Forms.ListBox listBoxSignalgruppe;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxName;
        private System.Windows.Forms.LinkLabel linkLabelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxBlockGleisfreimeldungen;
        private System.Windows.Forms.LinkLabel linkLabelBlockGleisfreimeldungen;
        private System.Windows.Forms.ListBox listBoxBlockGleisfreimeldungen;
        private System.Windows.Forms.GroupBox groupBoxStellbefehl;
        private System.Windows.Forms.LinkLabel linkLabelStellbefehl;
        private System.Windows.Forms.TextBox textBoxStellbefehl;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxExtStellwerk;
        private System.Windows.Forms.GroupBox groupBoxAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.CheckBox checkBoxAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.LinkLabel linkLabelAkkustischeVorRueckblockmeldung;
        private System.Windows.Forms.GroupBox groupBoxBlockZustandsSpiegelung;
        private System.Windows.Forms.ListBox listBoxBoxBlockZustandsSpiegelung;
        private System.Windows.Forms.GroupBox groupBoxZugstrasseStartpunkt;
        private System.Windows.Forms.CheckBox checkBoxZugstrasseStartpunkt;
        private System.Windows.Forms.LinkLabel linkLabelZugstrasseStartpunkt;
        private System.Windows.Forms.GroupBox groupBoxRangierstrasseStartpunkt;
        private System.Windows.Forms.CheckBox checkBoxRangierstrasseStartpunkt;
        private System.Windows.Forms.LinkLabel linkLabelRangierstrasseStartpunkt;
        private System.Windows.Forms.GroupBox groupBoxRangierstrasseZielpunkt;
        private System.Windows.Forms.CheckBox checkBoxRangierstrasseZielpunkt;
        private System.Windows.Forms.LinkLabel linkLabelRangierstrasseZielpunkt;
        private System.Windows.Forms.GroupBox groupBoxZugstrasseZielpunkt;
        private System.Windows.Forms.CheckBox checkBoxZugstrasseZielpunkt;
        private System.Windows.Forms.LinkLabel linkLabelZugstrasseZielpunkt;
        private System.Windows.Forms.Button buttonGoto;
		private System.Windows.Forms.Button buttonGoto2;
		private System.Windows.Forms.GroupBox groupBoxAusfahrsperrmelder;
        private System.Windows.Forms.CheckBox checkBoxAusfahrsperrmelder;
        private System.Windows.Forms.LinkLabel linkLabelAusfahrsperrmelder;
        private System.Windows.Forms.GroupBox groupBoxAusfahrabschnittZielVerwendung;
        private System.Windows.Forms.CheckBox checkBoxAusfahrabschnittZielVerwendung;
        private System.Windows.Forms.LinkLabel linkLabelAusfahrabschnitt;
        private System.Windows.Forms.GroupBox groupBoxZuglenkung;
        private System.Windows.Forms.CheckBox checkBoxZuglenkung;
        private System.Windows.Forms.LinkLabel linkLabelZuglenkung;
        private System.Windows.Forms.GroupBox groupBoxSelbststellbetrieb;
        private System.Windows.Forms.CheckBox checkBoxSelbststellbetrieb;
        private System.Windows.Forms.LinkLabel linkLabelSelbststellbetrieb;
        private System.Windows.Forms.GroupBox groupBoxLupensymbol;
        private System.Windows.Forms.CheckBox checkBoxLinksVomGleis;
        private System.Windows.Forms.LinkLabel linkLabelLinksVomGleis;
        private System.Windows.Forms.GroupBox groupBoxRueckblock;
        private System.Windows.Forms.Button buttonRueckblock;
        private System.Windows.Forms.LinkLabel linkLabelRueckblock;
        private System.Windows.Forms.ListBox listBoxRueckblock;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldung;
        private System.Windows.Forms.Button buttonGoto3;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldung;
        private System.Windows.Forms.GroupBox groupBoxSelbststellFahrstrassen;
        private System.Windows.Forms.GroupBox groupBoxSSB3;
        private System.Windows.Forms.LinkLabel linkLabelSSB3;
        private System.Windows.Forms.TextBox textBoxSSB3;
        private System.Windows.Forms.GroupBox groupBoxSSB2;
        private System.Windows.Forms.LinkLabel linkLabelSSB2;
        private System.Windows.Forms.TextBox textBoxSSB2;
        private System.Windows.Forms.GroupBox groupBoxSSB1;
        private System.Windows.Forms.LinkLabel linkLabelSSB1;
        private System.Windows.Forms.TextBox textBoxSSB1;
        private System.Windows.Forms.GroupBox groupBoxZugnummer;
        private System.Windows.Forms.LinkLabel linkLabelZugnummer;
        private System.Windows.Forms.CheckBox checkBoxGegengleis;
        private System.Windows.Forms.CheckBox checkBoxAusfahrt;
        private System.Windows.Forms.CheckBox checkBoxEinfahrt;
        private System.Windows.Forms.LinkLabel linkErlaubnisGruppe;
        private System.Windows.Forms.GroupBox groupBoxWeichenImFahrweg;
        private System.Windows.Forms.CheckBox checkBoxWeichenImFahrweg;
        private System.Windows.Forms.LinkLabel linkLabelWeichenImFahrweg;
        private System.Windows.Forms.GroupBox groupBoxOberleitungExist;
        private System.Windows.Forms.CheckBox checkBoxOberleitungExist;
        private System.Windows.Forms.LinkLabel linkLabelOberleitungExist;
        /// <summary>
        /// Index of the "[nicht vorhanden]" placeholder in the multi-select track vacancy list,
        /// taken from Items.Add right after Clear, so it is 0 once the list has been built.
        /// </summary>
        int m_nVhBlockGfmIndex = -1;
        /// <summary>
        /// Placeholder index in the signal group list; SetValuesToObj compares the selection
        /// against it to decide on KeineSignalGruppe.
        /// </summary>
        int m_nVhSignalIndex = -1;
        int m_nVhErlaubnisIndex = -1;
        /// <summary>
        /// Placeholder index in the Rueckblock list; GetValuesFromObj falls back to it when the
        /// stored reference is empty or not found.
        /// </summary>
        int m_nVhRueckblockIndex = -1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls; the main form arrives through Init and the edited object
        /// through SetObjRef.
        /// </summary>
        public Streckengruppe()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public void  Init(Form1 frmForm1)
        {
            // Stored before any object is loaded, because GetValuesFromObj writes the type label
            // on this form.
            m_frmForm1 = frmForm1;
        }

        public void SetObjRef(IIconSelection obj)
        {
            // Compared by reference, so passing the same instance again does not reload and keeps
            // unsaved edits in the controls.
            bool bNachfolgerChanged = false;

            if (m_objRef != obj)
            {
                bNachfolgerChanged = true;
            }
            if (obj != null)
            {
                // Cast with as; an object that is not an ESTWRootStreckengruppe leaves m_objRef
                // null, and GetValuesFromObj then does nothing.
                m_objRef = obj as ESTWRootStreckengruppe;
                if (bNachfolgerChanged == true)
                {
                    // The controls are filled first; GetValuesFromObj also hands the object to the
                    // track group view before the view is attached to this panel on the next line.
                    GetValuesFromObj();
                    Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
                }
            }
            else
            {
                // Clearing also detaches and empties the track group view so it stops showing the
                // previous object.
                m_objRef = null;
                Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
            }
        }



        /// <summary>
        /// Allowed characters for the name box: digits, ASCII letters and underscore. The * lets an
        /// empty string pass; emptiness is reported by the TextChanged handler instead.
        /// </summary>
        private readonly Regex m_ValidateInputs = new Regex("^[0-9A-Za-z_]*$");
        /// <summary>
        /// Upper-case variant used for Stellbefehl and the three SSB boxes, e.g. "ab_1" fails while
        /// "AB_1" passes.
        /// </summary>
        private readonly Regex m_ValidateInputsGr = new Regex("^[0-9A-Z_]*$");
        private void textBoxName_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on every keystroke and also when GetValuesFromObj assigns the name. Checks go
            // in order: empty first, then uniqueness through m_objRef, so an empty name only shows
            // "Eingabewert fehlt". It dereferences m_objRef, so an object must be loaded when the
            // text changes.
            ValueChanged = true;
            if (textBoxName.Text.Length == 0)
			{
				errorProvider.SetError(textBoxName, "Eingabewert fehlt");
			}
			else    if (m_objRef.IsUniqueName(textBoxName.Text) == false)
			{
				errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
			}
			else
			{
				errorProvider.SetError(textBoxName, "");
			}
        }

        private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)
        {
            // Three checks in order (empty, not all upper case, not unique via
            // IsUniqueStellbefehl); the first one that fails sets the message, otherwise the error
            // is cleared. The designer also sets CharacterCasing.Upper on this box.
            ValueChanged = true;
            if (textBoxStellbefehl.Text.Length == 0)
			{
				errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
			}
			else if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
			{
				errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
			}
            else    if (m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text) == false)
            {
                errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
            }
            else
            {
                errorProvider.SetError(textBoxStellbefehl, "");
            }
        }

        private void checkBoxRangierstrasseStartpunkt_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checkbox handlers only mark the panel dirty. They can also fire while
            // GetValuesFromObj sets Checked, which is why that method clears ValueChanged at its
            // very end.
            ValueChanged = true;
        }

        private void checkBoxRangierstrasseZielpunkt_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxZugstrasseStartpunkt_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxZugstrasseZielpunkt_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxAkkustischeVorRueckblockmeldung_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        private void listBoxSignalgruppe_SelectedValueChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            // Index 0 is the placeholder: a valid choice with nothing to navigate to, so goto
            // stays off. Index above 0 is a real group. -1 means nothing is selected and is
            // reported as missing.
            if (listBoxSignalgruppe.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
				buttonGoto.Enabled = false;
			}
			else if(listBoxSignalgruppe.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
				buttonGoto.Enabled = true;
			}
            else
            {
                errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
				buttonGoto.Enabled = false;
			}
        }

		private void listBoxBoxBlockZustandsSpiegelung_SelectedValueChanged(object sender, System.EventArgs e)
		{
            ValueChanged = true;
			// Unlike the signal list, the placeholder at index 0 is reported here as "Auswahl
			// fehlt"; only a real entry clears the error and enables buttonGoto2.
			if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex > 0)
			{
                errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "");
                buttonGoto2.Enabled = true;
			}
			else
			{
                errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "Auswahl fehlt");
                buttonGoto2.Enabled = false;
			}
		}
		private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // Writes the controls into the object without the internal refresh, then refreshes
            // Form1's list itself with m_bGuiUpdate raised, so CheckValueChanged stays silent
            // during that call.
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateStreckengruppen();
            m_bGuiUpdate = false;
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Reloading from the object overwrites every control and ends with ValueChanged false,
            // which discards all pending edits before the same guarded refresh as Apply.
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateStreckengruppen();
            m_bGuiUpdate = false;
        }

        private void linkLabelName_Click(object sender, System.EventArgs e)
        {
            // Each help link opens a modeless HelpDialog owned by this control, keyed by a type
            // and a topic name; several handlers further down pass typeof(Fahrstrassengruppe) to
            // reuse that panel's topics.
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "Name");
            frmHelpDialog.Show(this);
        }

        private void linkLabelStellbefehl_Click(object sender, System.EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "Stellbefehl");
            frmHelpDialog.Show(this);
        }

        private void linkLabelSignalgruppe_Click(object sender, System.EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "Signal");
            frmHelpDialog.Show(this);
        }

        private void linkLabelRangierstrasseStartpunkt_Click(object sender, System.EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "RangierstrasseStartpunkt");
            frmHelpDialog.Show(this);
        }

        private void linkLabelRangierstrasseZielpunkt_Click(object sender, System.EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "RangierstrasseZielpunkt");
            frmHelpDialog.Show(this);
        }

        private void linkLabelZugstrasseStartpunkt_Click(object sender, System.EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "ZugstrasseStartpunkt");
            frmHelpDialog.Show(this);
        }

        private void linkLabelZugstrasseZielpunkt_Click(object sender, System.EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "ZugstrasseZielpunkt");
            frmHelpDialog.Show(this);
        }

        private void linkErlaubnisGruppe_Click(object sender, System.EventArgs e)
        {
            // The Erlaubnisfeld link uses the topic key "ErlaubnisGruppeID".
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "ErlaubnisGruppeID");
            frmHelpDialog.Show(this);
        }

        private void linkLabelAkkustischeVorRueckblockmeldung_Click(object sender, System.EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "AkkustischerVorRueckblock");
            frmHelpDialog.Show(this);
        }

        /// <summary>
        /// Setting the flag keeps the apply button's Enabled state equal to it; the designer starts
        /// the button disabled.
        /// </summary>
        public bool ValueChanged
        {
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
            get
            {
                return m_bValueChanged;
            }
        }

        private void GetValuesFromObj()
        {
            // Rebuilds every list from scratch on each call, so selections always refer to the
            // current collections on Form1.m_estwRoot. Controls are filled first and validated
            // afterwards, and ValueChanged is cleared last.
            if (m_objRef != null)
            {
                // These groups, and the type-specific ones below, start hidden in the designer and
                // become visible only once an object is loaded.
                groupBoxExtStellwerk.Visible = true;
                groupBoxBlockZustandsSpiegelung.Visible = true;
                groupBoxAkkustischeVorRueckblockmeldung.Visible = true;
                groupBoxSignalgruppe.Visible = true;
                checkBoxAkkustischeVorRueckblockmeldung.Checked = m_objRef.AkkustischeVorRueckblockMeldung;

                groupBoxRangierstrasseStartpunkt.Visible = true;
                groupBoxZugstrasseStartpunkt.Visible = true;
                groupBoxZugstrasseZielpunkt.Visible = true;
                groupBoxRangierstrasseZielpunkt.Visible = true;

                if (m_objRef.OberleitungExist == true)
                {
                    checkBoxOberleitungExist.Checked = true;
                }
                else
                {
                    checkBoxOberleitungExist.Checked = false;
                }
                if (m_objRef.SupportSelbstStellbetrieb == true)
                {
                    checkBoxSelbststellbetrieb.Checked = true;
                }
                else
                {
                    checkBoxSelbststellbetrieb.Checked = false;
                }

                if (m_objRef.SupportZuglenkung == true)
                {
                    checkBoxZuglenkung.Checked = true;
                }
                else
                {
                    checkBoxZuglenkung.Checked = false;
                }

                // Zentralblock groups show the points-in-route option and the three SSB route IDs
                // and hide the exit lock indicator. Leaving that box unchecked matches
                // SetValuesToObj, which forces Ausfahrsperrmelder to false for this type.
                if (m_objRef.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe)
                {
                    groupBoxWeichenImFahrweg.Visible = true;
                    groupBoxAusfahrabschnittZielVerwendung.Visible = true;
                    checkBoxAusfahrabschnittZielVerwendung.Checked = m_objRef.IsAusfahrabschnittZielVerwendung;
                    groupBoxAusfahrsperrmelder.Visible = false;
                    checkBoxAusfahrsperrmelder.Checked = false;
                    groupBoxSelbststellFahrstrassen.Visible = true;
                    textBoxSSB1.Text = m_objRef.SSB1;
                    textBoxSSB2.Text = m_objRef.SSB2;
                    textBoxSSB3.Text = m_objRef.SSB3;
                    // When the object has no WeichenImFahrweg value, the box defaults to checked,
                    // so saving without touching it stores true.
                    if (m_objRef.WeichenImFahrwegExistSpecified == true)
                    {
                        checkBoxWeichenImFahrweg.Checked = m_objRef.WeichenImFahrwegExist;
                    }
                    else
                    {
                        checkBoxWeichenImFahrweg.Checked = true;
                    }
                }
                else
                {
                    // All other types hide the points option and show the exit lock indicator. The
                    // SSB boxes are emptied, and SetValuesToObj stores null for them.
                    groupBoxWeichenImFahrweg.Visible = false;
                    groupBoxAusfahrabschnittZielVerwendung.Visible = true;
                    checkBoxAusfahrabschnittZielVerwendung.Checked = m_objRef.IsAusfahrabschnittZielVerwendung;
                    groupBoxAusfahrsperrmelder.Visible = true;
                    checkBoxAusfahrsperrmelder.Checked = m_objRef.Ausfahrsperrmelder;
                    groupBoxSelbststellFahrstrassen.Visible = false;
                    textBoxSSB1.Text = null;
                    textBoxSSB2.Text = null;
                    textBoxSSB3.Text = null;
                }
                // Optional flags follow one pattern: a value is shown only when its Specified flag
                // is set, otherwise the box is unchecked.
                if (m_objRef.IsLinksVomGleisSpecified == true)
                {
                    checkBoxLinksVomGleis.Checked = m_objRef.IsLinksVomGleis;
                }
                else
                {
                    checkBoxLinksVomGleis.Checked = false;
                }
                if (m_objRef.ZNEinfahrtSpecified == true)
                {
                    checkBoxEinfahrt.Checked = m_objRef.ZNEinfahrt;
                }
                else
                {
                    checkBoxEinfahrt.Checked = false;
                }
                if (m_objRef.ZNAusfahrtSpecified == true)
                {
                    checkBoxAusfahrt.Checked = m_objRef.ZNAusfahrt;
                }
                else
                {
                    checkBoxAusfahrt.Checked = false;
                }
                if (m_objRef.ZNGegenGleisSpecified == true)
                {
                    checkBoxGegengleis.Checked = m_objRef.ZNGegenGleis;
                }
                else
                {
                    checkBoxGegengleis.Checked = false;
                }
                textBoxName.Text            = m_objRef.Name;
                textBoxStellbefehl.Text     = m_objRef.Stellbefehl;
                // Both track vacancy lists are built from the same groups, but only the
                // multi-select list gets a placeholder, so index 0 of listBoxGleisfreimeldung is a
                // real entry.
                listBoxBlockGleisfreimeldungen.Items.Clear();
				listBoxGleisfreimeldung.Items.Clear();
				m_nVhBlockGfmIndex = listBoxBlockGleisfreimeldungen.Items.Add("[nicht vorhanden]");
                int i = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int  s = 0; s < i; s++)
                {
                    ESTWRootGleisfreimeldegruppe obj = Form1.m_estwRoot.AllGleisfreimeldegruppen[s];
                    // Groups without an ID are left out of both lists.
                    if (string.IsNullOrEmpty(obj.ID) == false)
					{
						listBoxBlockGleisfreimeldungen.Items.Add("[" + obj.ID + "] " + obj.Name);
						listBoxGleisfreimeldung.Items.Add("[" + obj.ID + "] " + obj.Name);
                    }
                }
                int nIndex;
                // For each stored ID, FindString returns the first entry starting with "[ID]"
                // (case-insensitive), or -1. Index 0 would be the placeholder, so only a result
                // above 0 counts. An unknown ID selects the placeholder instead. Because the list
                // is MultiSimple, each selection adds to the existing ones rather than replacing
                // them.
                if (m_objRef.BlockGleisfreimeldungen != null && m_objRef.BlockGleisfreimeldungen.Length > 0)
                {
                    int c = m_objRef.BlockGleisfreimeldungen.Length;
                    for (int j = 0; j < c; j++)
                    {
                        nIndex = listBoxBlockGleisfreimeldungen.FindString("[" + m_objRef.BlockGleisfreimeldungen[j] + "]");
                        if (nIndex > 0)
                        {
							listBoxBlockGleisfreimeldungen.SetSelected(nIndex, true);
                        }
						else
						{
							listBoxBlockGleisfreimeldungen.SelectedIndex = m_nVhBlockGfmIndex;
						}
					}
                }
                else
                {
					// No stored IDs: the placeholder alone is selected, and the error check below
					// then treats the list as filled.
					listBoxBlockGleisfreimeldungen.SelectedIndex = m_nVhBlockGfmIndex;
                }
				if (string.IsNullOrEmpty(m_objRef.Gleisfreimeldung) == false)
				{
					nIndex = listBoxGleisfreimeldung.FindString("[" + m_objRef.Gleisfreimeldung + "]");
					// Tested with >= 0 because this list has no placeholder. An unknown or empty
					// reference leaves the list with no selection, which the check further down
					// reports as "Auswahl fehlt".
					if (nIndex >= 0)
					{
						listBoxGleisfreimeldung.SelectedIndex = nIndex;
						buttonGoto3.Enabled = true;
					}
					else
					{
						buttonGoto3.Enabled = false;
					}
				}
				else
				{
					buttonGoto3.Enabled = false;
				}
				// Rueckblock candidates come from three collections: Fahrstrassengruppen of type
				// Stellwerksuebergang, every other Streckengruppe except the one being edited, and
				// qualifying relay block groups.
				listBoxRueckblock.Items.Clear();
				m_nVhRueckblockIndex = listBoxRueckblock.Items.Add("[nicht vorhanden]");
				i = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                for (int  s = 0; s < i; s++)
                {
                    ESTWRootFahrstrassengruppe obj = Form1.m_estwRoot.AllFahrstrassengruppen[s];
                    if (obj.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                    {
                        listBoxRueckblock.Items.Add("[" + obj.ID + "] " + obj.Name);
                    }
                }
                i = Form1.m_estwRoot.AllStreckengruppen.Length;
                for (int  s = 0; s < i; s++)
                {
                    ESTWRootStreckengruppe obj = Form1.m_estwRoot.AllStreckengruppen[s];
                    if (obj != m_objRef)
                    {
                        listBoxRueckblock.Items.Add("[" + obj.ID + "] " + obj.Name);
                    }
                }
                i = Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
                for (int  s = 0; s < i; s++)
                {
                    ESTWRootRelaisBlockgruppe obj = Form1.m_estwRoot.AllRelaisBlockgruppen[s];
                    // A relay block group is offered when it is a RelaisblockAnfangsfeld or has
                    // ShowErlaubnisfeld set.
                    if (obj.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || obj.ShowErlaubnisfeld == true)
                    {
                        listBoxRueckblock.Items.Add("[" + obj.ID + "] " + obj.Name);
                    }
                }
                // A stored reference that cannot be found falls back to the placeholder with goto
                // disabled, so the next save stores null for it.
                if (string.IsNullOrEmpty(m_objRef.Rueckblock) == false)
                {
                    nIndex = listBoxRueckblock.FindString("[" + m_objRef.Rueckblock + "]");
                    if (nIndex > 0)
                    {
                        listBoxRueckblock.SelectedIndex = nIndex;
                        buttonRueckblock.Enabled = true;
                    }
                    else
                    {
                        listBoxRueckblock.SelectedIndex = m_nVhRueckblockIndex;
                        buttonRueckblock.Enabled = false;
                    }
                }
                else
                {
                    listBoxRueckblock.SelectedIndex = m_nVhRueckblockIndex;
                    buttonRueckblock.Enabled = false;
                }
                listBoxSignalgruppe.Items.Clear();
                m_nVhSignalIndex = listBoxSignalgruppe.Items.Add("[nicht vorhanden]");
                i = Form1.m_estwRoot.AllSignalgruppen.Length;
                for (int  s = 0; s < i; s++)
                {
                    ESTWRootSignalgruppe obj = Form1.m_estwRoot.AllSignalgruppen[s];
                    // Groups without an ID, and groups for which
                    // IsSignalgruppeIdAlreadyInSignalspur returns true, are never offered.
                    if (string.IsNullOrEmpty(obj.ID) == false && obj.IsSignalgruppeIdAlreadyInSignalspur(obj.ID) == false)
                    {
                        // The two empty branches filter by type: a Selbstblock group omits signal
                        // groups flagged as central-block signals, and a Zentralblock group omits
                        // those flagged as self-block signals. Every other group is added.
                        if (m_objRef.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe && obj.IsZentralblocksignalSpecified == true && obj.IsZentralblocksignal == true)
                        {
                        }
                        else if (m_objRef.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe && obj.IsSelbstblocksignalSpecified == true && obj.IsSelbstblocksignal == true)
                        {
                        }
                        else
                        {
                            listBoxSignalgruppe.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }
                // Item is cast to string and looked up only when ItemElementName is
                // SignalGruppeREF. With any other element name the list stays without a selection
                // (-1) and goto stays off.
                if (m_objRef.FirstSignalgruppe != null && m_objRef.FirstSignalgruppe.Item != null && ((string)m_objRef.FirstSignalgruppe.Item).Length > 0)
                {
                    if (m_objRef.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF)
                    {
                        nIndex = listBoxSignalgruppe.FindString("[" + (string)m_objRef.FirstSignalgruppe.Item + "]");
                        if (nIndex > 0)
                        {
                            listBoxSignalgruppe.SelectedIndex = nIndex;
                            buttonGoto.Enabled = true;
                        }
                        else
                        {
                            listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                            buttonGoto.Enabled = false;
                        }
                    }
                    else
                    {
                        buttonGoto.Enabled = false;
                    }
                }
                else
                {
                    listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                    buttonGoto.Enabled = false;
                }
                checkBoxRangierstrasseStartpunkt.Checked    = m_objRef.RgStart;
                checkBoxRangierstrasseZielpunkt.Checked     = m_objRef.RgZiel;
                checkBoxZugstrasseStartpunkt.Checked        = m_objRef.ZugStart;
                checkBoxZugstrasseZielpunkt.Checked         = m_objRef.ZugZiel;
                // Validation repeats the TextChanged rules because TextChanged does not fire when
                // the new text equals the old one, which would otherwise leave a stale message
                // from the previous object.
                if (textBoxName.Text.Length == 0)
                {
                    errorProvider.SetError(textBoxName, "Eingabewert fehlt");
                }
                else if (m_objRef.IsUniqueName(textBoxName.Text) == false)
                {
                    errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
                }
                else
                {
                    errorProvider.SetError(textBoxName, "");
                }
                // The multi-select list counts as filled when anything is selected, the
                // placeholder included.
                if (listBoxBlockGleisfreimeldungen.SelectedItems != null && listBoxBlockGleisfreimeldungen.SelectedItems.Count > 0)
				{
					errorProvider.SetError(listBoxBlockGleisfreimeldungen, "");
				}
				else
				{
					errorProvider.SetError(listBoxBlockGleisfreimeldungen, "Auswahl fehlt");
				}
				if (listBoxGleisfreimeldung.SelectedIndex >= 0)
				{
					errorProvider.SetError(listBoxGleisfreimeldung, "");
				}
				else
				{
					errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
				}
				if (listBoxRueckblock.SelectedIndex >= 0)
				{
					errorProvider.SetError(listBoxRueckblock, "");
				}
				else
				{
					errorProvider.SetError(listBoxRueckblock, "Auswahl fehlt");
				}
				if (listBoxSignalgruppe.SelectedIndex >= 0)
                {
                    errorProvider.SetError(listBoxSignalgruppe, "");
                }
                else
                {
                    errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
                }
                if (textBoxStellbefehl.Text.Length == 0)
				{
					errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
				}
				else if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
				{
					errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
				}
                else if (m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text) == false)
                {
                    errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                }
                else
                {
                    errorProvider.SetError(textBoxStellbefehl, "");
                }
                // The placeholder index for this list is kept in the local nindex.
                listBoxBoxBlockZustandsSpiegelung.Items.Clear();
                int nindex = listBoxBoxBlockZustandsSpiegelung.Items.Add("[nicht vorhanden]");
                i = Form1.m_estwRoot.AllErlaubnisgruppen.Length;
                for (int  s = 0; s < i; s++)
                {
                    ESTWRootErlaubnisgruppe obj = Form1.m_estwRoot.AllErlaubnisgruppen[s];
                    if (string.IsNullOrEmpty(obj.ID) == false)
                    {
                        listBoxBoxBlockZustandsSpiegelung.Items.Add("[" + obj.ID + "] " + obj.Name);
                    }
                }
                if (string.IsNullOrEmpty(m_objRef.BlockZustandsSpiegelung) == false)
				{
					// A FindString result of 0 only happens when the stored value matches the
					// placeholder text. Above 0 is a real Erlaubnisgruppe with goto enabled. -1
					// falls back to the placeholder.
					int  nIndex2 = listBoxBoxBlockZustandsSpiegelung.FindString("[" + m_objRef.BlockZustandsSpiegelung + "]");
					if (nIndex2 == 0)
					{
						listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nIndex2;
						buttonGoto2.Enabled = false;
					}
					else if (nIndex2 > 0)
					{
						listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nIndex2;
						buttonGoto2.Enabled = true;
					}
					else
					{
						listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nindex;
						buttonGoto2.Enabled = false;
					}
				}
				else
				{
					listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nindex;
					buttonGoto2.Enabled = false;
				}
				if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex >= 0)
                {
                    errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "");
                }
                else
                {
                    errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "Auswahl fehlt");
                }
                // The header shows the kind of group; for other types the enum name with
                // underscores turned into spaces is used, e.g. a value A_B gives "Spurgruppe A B".
                if (m_objRef.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
                {
                    m_frmForm1.labelEditObjectType.Text = "Selbstblock Streckengruppe";
                }
                else if (m_objRef.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe)
                {
                    m_frmForm1.labelEditObjectType.Text = "Zentralblock Streckengruppe";
                }
                else
                {
                    m_frmForm1.labelEditObjectType.Text = "Spurgruppe " + m_objRef.Type.ToString().Replace('_', ' ');
                }

                // Must stay last: assigning Text, Checked and selections above fires the change
                // handlers, and each of them sets ValueChanged to true.
                ValueChanged = false;
                // The view receives the object only after the controls are filled; SetObjRef
                // attaches the view to this panel afterwards.
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
            }
        }

        public  bool CheckValueChanged()
        {
            // Returns true only when edits are pending, no self-triggered refresh is running, and
            // the user answers Yes to the prompt. A No answer or no pending edits gives false. It
            // neither saves nor resets ValueChanged; the caller decides what to do.
            bool ret = false;
            if (ValueChanged == true)
            {
                if (m_bGuiUpdate == false)
                {
                    if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == 
                        DialogResult.Yes)
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }


        public void  SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // Marks the whole model as modified before any field is written, even if the
                // values turn out unchanged.
                Form1.EstwChanged = true;
                // Optional flags are written asymmetrically: a checked box stores true and sets
                // Specified, while an unchecked box only clears Specified and leaves the old value
                // in place, which GetValuesFromObj then shows as unchecked.
                if (checkBoxLinksVomGleis.Checked == true)
                {
                    m_objRef.IsLinksVomGleis = true;
                    m_objRef.IsLinksVomGleisSpecified = true;
                }
                else
                {
                    m_objRef.IsLinksVomGleisSpecified = false;
                }
                if (checkBoxEinfahrt.Checked == true)
                {
                    m_objRef.ZNEinfahrtSpecified = true;
                    m_objRef.ZNEinfahrt = true;
                }
                else
                {
                    m_objRef.ZNEinfahrtSpecified = false;
                }
                if (checkBoxAusfahrt.Checked == true)
                {
                    m_objRef.ZNAusfahrtSpecified = true;
                    m_objRef.ZNAusfahrt = true;
                }
                else
                {
                    m_objRef.ZNAusfahrtSpecified = false;
                }
                if (checkBoxGegengleis.Checked == true)
                {
                    m_objRef.ZNGegenGleisSpecified = true;
                    m_objRef.ZNGegenGleis = true;
                }
                else
                {
                    m_objRef.ZNGegenGleisSpecified = false;
                }
                m_objRef.OberleitungExist = checkBoxOberleitungExist.Checked;
                m_objRef.Name               = textBoxName.Text;
                // An ID is created only on the first save through CreateStreckengruppenId; later
                // renames keep it.
                if(m_objRef.ID == null)
                {
                    m_objRef.ID             = m_objRef.CreateStreckengruppenId();
                }
                m_objRef.Stellbefehl        = textBoxStellbefehl.Text;
                m_objRef.RgStart            = checkBoxRangierstrasseStartpunkt.Checked;
                m_objRef.RgZiel             = checkBoxRangierstrasseZielpunkt.Checked;
                m_objRef.ZugStart           = checkBoxZugstrasseStartpunkt.Checked;
                m_objRef.ZugZiel            = checkBoxZugstrasseZielpunkt.Checked;
                m_objRef.SupportSelbstStellbetrieb = checkBoxSelbststellbetrieb.Checked;
                m_objRef.SupportZuglenkung  = checkBoxZuglenkung.Checked;
                // Zentralblock groups store the SSB IDs and always mark WeichenImFahrweg as
                // specified, with Ausfahrsperrmelder forced false. Other types store the exit lock
                // indicator, clear WeichenImFahrweg and set the SSB IDs to null.
                if (m_objRef.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe)
                {
                    m_objRef.IsAusfahrabschnittZielVerwendung = checkBoxAusfahrabschnittZielVerwendung.Checked;
                    m_objRef.Ausfahrsperrmelder = false;
                    m_objRef.SSB1 = textBoxSSB1.Text;
                    m_objRef.SSB2 = textBoxSSB2.Text;
                    m_objRef.SSB3 = textBoxSSB3.Text;
                    m_objRef.WeichenImFahrwegExistSpecified = true;
                    m_objRef.WeichenImFahrwegExist = checkBoxWeichenImFahrweg.Checked;
                }
                else
                {
                    m_objRef.WeichenImFahrwegExistSpecified = false;
                    m_objRef.WeichenImFahrwegExist = false;
                    m_objRef.IsAusfahrabschnittZielVerwendung = checkBoxAusfahrabschnittZielVerwendung.Checked;
                    m_objRef.Ausfahrsperrmelder = checkBoxAusfahrsperrmelder.Checked;
                    m_objRef.SSB1 = null;
                    m_objRef.SSB2 = null;
                    m_objRef.SSB3 = null;
                }
                // Each selected entry gives the four characters after its opening bracket, e.g.
                // "[ABCD] Name" becomes "ABCD", so IDs shown in this list must be exactly four
                // characters long. An empty selection stores null.
                if (listBoxBlockGleisfreimeldungen.SelectedItems != null && listBoxBlockGleisfreimeldungen.SelectedItems.Count > 0)
				{
					ListBox.SelectedObjectCollection collectionGfm = listBoxBlockGleisfreimeldungen.SelectedItems;
					collectionGfm.Remove(listBoxSignalgruppe.Items[0]);
					string[] gfms = new string[collectionGfm.Count];
					int  cnt = collectionGfm.Count;
					for (int  s = 0; s < cnt; s++)
					{
						gfms[s] = ((string)collectionGfm[s]).Substring(1, 4);
					}
					if (gfms.Length == 1 && gfms[0] == null)
					{
						m_objRef.BlockGleisfreimeldungen = null;
					}
					else
					{
						m_objRef.BlockGleisfreimeldungen = gfms;
					}
				}
				else
				{
					m_objRef.BlockGleisfreimeldungen = null;
				}
				// The single-select track vacancy list uses the same four-character cut; no
				// selection stores null.
				if (listBoxGleisfreimeldung.SelectedIndex >= 0)
				{
					string GfmStr = listBoxGleisfreimeldung.SelectedItem.ToString();
					m_objRef.Gleisfreimeldung = GfmStr.Substring(1, 4);
				}
				else
				{
					m_objRef.Gleisfreimeldung = null;
				}
				// The ID length is chosen by prefix: entries starting "[F" give 4 characters,
				// "[ST" give 5 and "[BLG" give 6. The placeholder or no selection stores null. A
				// selected entry with any other prefix leaves the previous Rueckblock value
				// unchanged.
				if (listBoxRueckblock.SelectedIndex > 0)
				{
					string strRueckblock = listBoxRueckblock.SelectedItem.ToString();
					if (strRueckblock.StartsWith("[F"))
					{
						m_objRef.Rueckblock = strRueckblock.Substring(1, 4);
					}
					else if (strRueckblock.StartsWith("[ST"))
					{
						m_objRef.Rueckblock = strRueckblock.Substring(1, 5);
					}
					else if (strRueckblock.StartsWith("[BLG"))
					{
						m_objRef.Rueckblock = strRueckblock.Substring(1, 6);
					}
				}
				else
				{
					m_objRef.Rueckblock = null;
				}
                // A new SignalgruppeType is created on every save. A real entry stores its
                // four-character ID as a SignalGruppeREF, while the placeholder or no selection
                // (-1) stores KeineSignalGruppe with a null Item.
                m_objRef.FirstSignalgruppe = new SignalgruppeType();
                if (listBoxSignalgruppe.SelectedIndex != m_nVhSignalIndex)
                {
                    if (listBoxSignalgruppe.SelectedIndex > 0)
                    {
                        string str = listBoxSignalgruppe.SelectedItem.ToString();
                        m_objRef.FirstSignalgruppe.Item = str.Substring(1, 4);
                        m_objRef.FirstSignalgruppe.ItemElementName = ItemChoiceType2.SignalGruppeREF;
                    }
                    else
                    {
                        m_objRef.FirstSignalgruppe.ItemElementName = ItemChoiceType2.KeineSignalGruppe;
                        m_objRef.FirstSignalgruppe.Item = null;
                    }
                }
                else
                {
                    m_objRef.FirstSignalgruppe.ItemElementName = ItemChoiceType2.KeineSignalGruppe;
                    m_objRef.FirstSignalgruppe.Item = null;
                }
                m_objRef.AkkustischeVorRueckblockMeldung = checkBoxAkkustischeVorRueckblockmeldung.Checked;
                // A real Erlaubnisgruppe entry stores the six characters after its bracket. The
                // placeholder or no selection stores null.
                if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex != m_nVhErlaubnisIndex)
                {
                    if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex > 0)
                    {
                        string strBZS = listBoxBoxBlockZustandsSpiegelung.SelectedItem.ToString();
                        m_objRef.BlockZustandsSpiegelung = strBZS.Substring(1, 6);
                    }
                    else
                    {
                        m_objRef.BlockZustandsSpiegelung = null;
                    }
                }
                else
                {
                    m_objRef.BlockZustandsSpiegelung = null;
                }
                
                // The mounting direction is not a control on this panel; it is taken from the icon
                // currently chosen in the track group view.
                m_objRef.Einbaurichtung = Program.m_mainForm.spurGruppenAnsicht.CurrentIcon;

                // Apply passes false and refreshes Form1 itself; other callers can pass true to
                // have the refresh done here under the same m_bGuiUpdate guard.
                if (bGuiUpdate == true)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateStreckengruppen();
                    m_bGuiUpdate = false;
                }
                // ID uniqueness is checked only after the values are written, and a clash is shown
                // on the name box because there is no ID field. The save is not undone.
                if (m_objRef != null && m_objRef.IsUniqueID() == false)
                {
                    errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
                }
            }
            // Cleared even when no object is loaded, which also disables the apply button.
            ValueChanged = false;
        }

        private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A mismatch shows a message and sets e.Cancel, so focus stays in the box until the
            // text is fixed. An empty box passes this check.
            if (!m_ValidateInputs.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same as ValidatingEditfelder but upper case only; the designer wires it to
            // Stellbefehl and the SSB boxes.
            if (!m_ValidateInputsGr.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        private void buttonGoto_EnabledChanged(object sender, EventArgs e)
        {
            // Swaps between the normal and greyed arrow images, because the button shows only a
            // background image and no text.
            if (buttonGoto.Enabled == true)
            {
                buttonGoto.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // Takes the text between the opening bracket and the first ']', e.g. "[AB12] Nord"
            // gives IndexOf 5 and Substring(1, 4) = "AB12", and asks Form1 to select it in the
            // tree. Unlike saving, this does not depend on a fixed ID length. The button is
            // enabled only while a real entry is selected.
            string str = listBoxSignalgruppe.SelectedItem.ToString();
            int i = str.IndexOf("]");
            m_frmForm1.SelectTreeView(str.Substring(1, i-1));
        }

		private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
		{
			if (buttonGoto2.Enabled == true)
			{
				buttonGoto2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
			}
			else
			{
				buttonGoto2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
			}
		}

		private void buttonGoto2_Click(object sender, EventArgs e)
		{
			// Same bracket extraction for the Erlaubnisfeld list; enabled only while a real
			// Erlaubnisgruppe is selected.
			string str = listBoxBoxBlockZustandsSpiegelung.SelectedItem.ToString();
			int i = str.IndexOf("]");
			m_frmForm1.SelectTreeView(str.Substring(1, i - 1));
		}

        private void checkBoxAusfahrabschnittZielVerwendung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxAusfahrsperrmelder_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelAusfahrabschnitt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // These link handlers reuse the Fahrstrassengruppe help topics.
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "Ausfahrabschnitt");
            frmHelpDialog.Show(this);
        }

        private void linkLabelAusfahrsperrmelder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "Ausfahrsperrmelder");
            frmHelpDialog.Show(this);
        }

        private void checkBoxSelbststellbetrieb_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxZuglenkung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelSelbststellbetrieb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "Selbststellbetrieb");
            frmHelpDialog.Show(this);
        }

        private void linkLabelZuglenkung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "Zuglenkung");
            frmHelpDialog.Show(this);
        }

        private void checkBoxLinksVomGleis_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelLinksVomGleis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "LinksVomGleis");
            frmHelpDialog.Show(this);
        }

        private void listBoxRueckblock_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
			// Both the placeholder and a real entry are valid choices, but only a real entry
			// (index above 0) enables the Rueckblock goto button.
			if (listBoxRueckblock.SelectedIndex >= 0)
			{
				errorProvider.SetError(listBoxRueckblock, "");
				if (listBoxRueckblock.SelectedIndex > 0)
				{
					buttonRueckblock.Enabled = true;
				}
				else
				{
					buttonRueckblock.Enabled = false;
				}
			}
			else
			{
				errorProvider.SetError(listBoxRueckblock, "Auswahl fehlt");
				buttonRueckblock.Enabled = false;
			}
		}

        private void buttonRueckblock_Click(object sender, EventArgs e)
        {
            // Same bracket extraction as buttonGoto_Click, applied to the Rueckblock list.
            string str = listBoxRueckblock.SelectedItem.ToString();
            int    i = str.IndexOf("]");
            m_frmForm1.SelectTreeView(str.Substring(1, i - 1));

        }

        private void buttonRueckblock_EnabledChanged(object sender, EventArgs e)
        {
            // Same image swap as for buttonGoto.
            if (buttonRueckblock.Enabled == true)
            {
                buttonRueckblock.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonRueckblock.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void linkLabelRueckblock_Click(object sender, EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "Rueckblock");
            frmHelpDialog.Show(this);
        }

        private void listBoxBlockGleisfreimeldungen_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
			// SelectedItems is in list order, so collection[0] is the placeholder whenever it is
			// selected. If it is selected together with anything else, the whole selection is
			// reduced to the placeholder alone, e.g. placeholder plus "[ABCD] X" leaves only the
			// placeholder. Real entries can therefore be added only after the placeholder has been
			// deselected. Setting SelectedIndex raises this handler again, and that second pass
			// stops at the count check.
			ListBox.SelectedObjectCollection collection = listBoxBlockGleisfreimeldungen.SelectedItems;
			if (collection != null && collection.Count > 1 && (string)collection[0] == "[nicht vorhanden]")
			{
				listBoxBlockGleisfreimeldungen.SelectedItems.Clear();
				listBoxBlockGleisfreimeldungen.SelectedIndex = m_nVhBlockGfmIndex;
			}
			// At least one selected entry, the placeholder included, clears the error.
			if (listBoxBlockGleisfreimeldungen.SelectedItems != null && listBoxBlockGleisfreimeldungen.SelectedItems.Count > 0)
			{
			errorProvider.SetError(listBoxBlockGleisfreimeldungen, "");
			}
			else
			{
			errorProvider.SetError(listBoxBlockGleisfreimeldungen, "Auswahl fehlt");
			}
        }

        private void linkLabelGleisfreimeldung_Click(object sender, EventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "Gleisfreimeldung");
            frmHelpDialog.Show(this);
        }

		private void listBoxGleisfreimeldung_SelectedValueChanged(object sender, EventArgs e)
		{
			ValueChanged = true;
			// Any selection is a real group here, since this list has no placeholder, so goto is
			// enabled for every index from 0 upwards.
			if (listBoxGleisfreimeldung.SelectedIndex >= 0)
			{
				errorProvider.SetError(listBoxGleisfreimeldung, "");
				buttonGoto3.Enabled = true;
			}
			else
			{
				errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
				buttonGoto3.Enabled = false;
			}
		}
		private void buttonGoto3_Click(object sender, EventArgs e)
		{
			// Same bracket extraction as buttonGoto_Click, applied to the single track vacancy
			// list.
			string str = listBoxGleisfreimeldung.SelectedItem.ToString();
			int i = str.IndexOf("]");
			m_frmForm1.SelectTreeView(str.Substring(1, i - 1));
		}

		private void linkLabelBlockGleisfreimeldungen_Click(object sender, EventArgs e)
		{
			HelpDialog frmHelpDialog = new HelpDialog(typeof(Streckengruppe), "BlockGleisfreimeldungen");
			frmHelpDialog.Show(this);
		}

        private void textBoxSSB1_TextChanged(object sender, EventArgs e)
        {
            // An empty box is allowed. Text starting with "Z" is looked up with FindZugstrasse and
            // text starting with "BA" with FindBlockabschnitt, and a negative result means it is
            // not in this interlocking. Anything else is rejected, e.g. "X1". The designer sets
            // CharacterCasing.Upper, so lower-case input arrives as upper case.
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxSSB1.Text) == true)
            {
                errorProvider.SetError(textBoxSSB1, "");
            }
            else if (textBoxSSB1.Text.StartsWith("Z") == true)
            {
                if (Form1.m_estwRoot.FindZugstrasse(textBoxSSB1.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB1, "Zugstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                }
                else
                {
                    errorProvider.SetError(textBoxSSB1, "");
                }
            }
            else if (textBoxSSB1.Text.StartsWith("BA") == true)
            {
                if (Form1.m_estwRoot.FindBlockabschnitt(textBoxSSB1.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB1, "Blockabschnitt mit dieser ID in diesem Stellwerk nicht vorhanden");
                }
                else
                {
                    errorProvider.SetError(textBoxSSB1, "");
                }
            }
            else
            {
                errorProvider.SetError(textBoxSSB1, "ID ungültig. Znnnn oder BAnnn erwartet. n = 0-9");
            }
        }

        private void textBoxSSB2_TextChanged(object sender, EventArgs e)
        {
            // Same rules as the first SSB box, applied to the second route ID.
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxSSB2.Text) == true)
            {
                errorProvider.SetError(textBoxSSB2, "");
            }
            else if (textBoxSSB2.Text.StartsWith("Z") == true)
            {
                if (Form1.m_estwRoot.FindZugstrasse(textBoxSSB2.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB2, "Zugstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                }
                else
                {
                    errorProvider.SetError(textBoxSSB2, "");
                }
            }
            else if (textBoxSSB2.Text.StartsWith("BA") == true)
            {
                if (Form1.m_estwRoot.FindBlockabschnitt(textBoxSSB2.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB2, "Blockabschnitt mit dieser ID in diesem Stellwerk nicht vorhanden");
                }
                else
                {
                    errorProvider.SetError(textBoxSSB2, "");
                }
            }
            else
            {
                errorProvider.SetError(textBoxSSB2, "ID ungültig. Znnnn oder BAnnn erwartet. n = 0-9");
            }
        }

        private void textBoxSSB3_TextChanged(object sender, EventArgs e)
        {
            // Same rules as the first SSB box, applied to the third route ID.
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxSSB3.Text) == true)
            {
                errorProvider.SetError(textBoxSSB3, "");
            }
            else if (textBoxSSB3.Text.StartsWith("Z") == true)
            {
                if (Form1.m_estwRoot.FindZugstrasse(textBoxSSB3.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB3, "Zugstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                }
                else
                {
                    errorProvider.SetError(textBoxSSB3, "");
                }
            }
            else if (textBoxSSB3.Text.StartsWith("BA") == true)
            {
                if (Form1.m_estwRoot.FindBlockabschnitt(textBoxSSB3.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB3, "Blockabschnitt mit dieser ID in diesem Stellwerk nicht vorhanden");
                }
                else
                {
                    errorProvider.SetError(textBoxSSB3, "");
                }
            }
            else
            {
                errorProvider.SetError(textBoxSSB3, "ID ungültig. Znnnn oder BAnnn erwartet. n = 0-9");
            }
        }

        private void linkLabelSSB1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // All three SSB help links open the same "FahrstrID" topic.
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "FahrstrID");
            frmHelpDialog.Show(this);
        }

        private void linkLabelSSB2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "FahrstrID");
            frmHelpDialog.Show(this);
        }

        private void linkLabelSSB3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "FahrstrID");
            frmHelpDialog.Show(this);
        }

        private void checkBoxEinfahrt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxAusfahrt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxGegengleis_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelZugnummer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "ZNDrucktext");
            frmHelpDialog.Show(this);
        }

        private void checkBoxWeichenImFahrweg_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelWeichenImFahrweg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "WeichenImFahrweg");
            frmHelpDialog.Show(this);
        }

        private void checkBoxOberleitungExist_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelOberleitungExist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Fahrstrassengruppe), "OberleitungExist");
            frmHelpDialog.Show(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the components container, which holds the
            // ErrorProvider; the base class then disposes the child controls.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout and event wiring. The name, Stellbefehl, signal and block track
        /// vacancy controls start with error messages so an empty panel shows them until the first
        /// load. The block info, exit lock, exit section target and points-in-route groups start
        /// hidden until GetValuesFromObj decides by type.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.linkErlaubnisGruppe = new System.Windows.Forms.LinkLabel();
            this.groupBoxSignalgruppe = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelSignalgruppe = new System.Windows.Forms.LinkLabel();
            this.listBoxSignalgruppe = new System.Windows.Forms.ListBox();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxBlockGleisfreimeldungen = new System.Windows.Forms.GroupBox();
            this.linkLabelBlockGleisfreimeldungen = new System.Windows.Forms.LinkLabel();
            this.listBoxBlockGleisfreimeldungen = new System.Windows.Forms.ListBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.linkLabelZugstrasseStartpunkt = new System.Windows.Forms.LinkLabel();
            this.groupBoxExtStellwerk = new System.Windows.Forms.GroupBox();
            this.groupBoxBlockZustandsSpiegelung = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.listBoxBoxBlockZustandsSpiegelung = new System.Windows.Forms.ListBox();
            this.groupBoxRueckblock = new System.Windows.Forms.GroupBox();
            this.buttonRueckblock = new System.Windows.Forms.Button();
            this.linkLabelRueckblock = new System.Windows.Forms.LinkLabel();
            this.listBoxRueckblock = new System.Windows.Forms.ListBox();
            this.groupBoxAkkustischeVorRueckblockmeldung = new System.Windows.Forms.GroupBox();
            this.checkBoxAkkustischeVorRueckblockmeldung = new System.Windows.Forms.CheckBox();
            this.linkLabelAkkustischeVorRueckblockmeldung = new System.Windows.Forms.LinkLabel();
            this.groupBoxZugstrasseStartpunkt = new System.Windows.Forms.GroupBox();
            this.checkBoxZugstrasseStartpunkt = new System.Windows.Forms.CheckBox();
            this.checkBoxRangierstrasseStartpunkt = new System.Windows.Forms.CheckBox();
            this.linkLabelRangierstrasseStartpunkt = new System.Windows.Forms.LinkLabel();
            this.groupBoxRangierstrasseStartpunkt = new System.Windows.Forms.GroupBox();
            this.checkBoxZugstrasseZielpunkt = new System.Windows.Forms.CheckBox();
            this.groupBoxRangierstrasseZielpunkt = new System.Windows.Forms.GroupBox();
            this.checkBoxRangierstrasseZielpunkt = new System.Windows.Forms.CheckBox();
            this.linkLabelRangierstrasseZielpunkt = new System.Windows.Forms.LinkLabel();
            this.groupBoxZugstrasseZielpunkt = new System.Windows.Forms.GroupBox();
            this.linkLabelZugstrasseZielpunkt = new System.Windows.Forms.LinkLabel();
            this.groupBoxAusfahrsperrmelder = new System.Windows.Forms.GroupBox();
            this.checkBoxAusfahrsperrmelder = new System.Windows.Forms.CheckBox();
            this.linkLabelAusfahrsperrmelder = new System.Windows.Forms.LinkLabel();
            this.groupBoxAusfahrabschnittZielVerwendung = new System.Windows.Forms.GroupBox();
            this.checkBoxAusfahrabschnittZielVerwendung = new System.Windows.Forms.CheckBox();
            this.linkLabelAusfahrabschnitt = new System.Windows.Forms.LinkLabel();
            this.groupBoxZuglenkung = new System.Windows.Forms.GroupBox();
            this.checkBoxZuglenkung = new System.Windows.Forms.CheckBox();
            this.linkLabelZuglenkung = new System.Windows.Forms.LinkLabel();
            this.groupBoxSelbststellbetrieb = new System.Windows.Forms.GroupBox();
            this.checkBoxSelbststellbetrieb = new System.Windows.Forms.CheckBox();
            this.linkLabelSelbststellbetrieb = new System.Windows.Forms.LinkLabel();
            this.groupBoxLupensymbol = new System.Windows.Forms.GroupBox();
            this.checkBoxLinksVomGleis = new System.Windows.Forms.CheckBox();
            this.linkLabelLinksVomGleis = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleisfreimeldung = new System.Windows.Forms.GroupBox();
            this.buttonGoto3 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.listBoxGleisfreimeldung = new System.Windows.Forms.ListBox();
            this.groupBoxSelbststellFahrstrassen = new System.Windows.Forms.GroupBox();
            this.groupBoxSSB3 = new System.Windows.Forms.GroupBox();
            this.linkLabelSSB3 = new System.Windows.Forms.LinkLabel();
            this.textBoxSSB3 = new System.Windows.Forms.TextBox();
            this.groupBoxSSB2 = new System.Windows.Forms.GroupBox();
            this.linkLabelSSB2 = new System.Windows.Forms.LinkLabel();
            this.textBoxSSB2 = new System.Windows.Forms.TextBox();
            this.groupBoxSSB1 = new System.Windows.Forms.GroupBox();
            this.linkLabelSSB1 = new System.Windows.Forms.LinkLabel();
            this.textBoxSSB1 = new System.Windows.Forms.TextBox();
            this.groupBoxZugnummer = new System.Windows.Forms.GroupBox();
            this.linkLabelZugnummer = new System.Windows.Forms.LinkLabel();
            this.checkBoxGegengleis = new System.Windows.Forms.CheckBox();
            this.checkBoxAusfahrt = new System.Windows.Forms.CheckBox();
            this.checkBoxEinfahrt = new System.Windows.Forms.CheckBox();
            this.groupBoxWeichenImFahrweg = new System.Windows.Forms.GroupBox();
            this.checkBoxWeichenImFahrweg = new System.Windows.Forms.CheckBox();
            this.linkLabelWeichenImFahrweg = new System.Windows.Forms.LinkLabel();
            this.groupBoxOberleitungExist = new System.Windows.Forms.GroupBox();
            this.checkBoxOberleitungExist = new System.Windows.Forms.CheckBox();
            this.linkLabelOberleitungExist = new System.Windows.Forms.LinkLabel();
            this.groupBoxSignalgruppe.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            this.groupBoxBlockGleisfreimeldungen.SuspendLayout();
            this.groupBoxStellbefehl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxExtStellwerk.SuspendLayout();
            this.groupBoxBlockZustandsSpiegelung.SuspendLayout();
            this.groupBoxRueckblock.SuspendLayout();
            this.groupBoxAkkustischeVorRueckblockmeldung.SuspendLayout();
            this.groupBoxZugstrasseStartpunkt.SuspendLayout();
            this.groupBoxRangierstrasseStartpunkt.SuspendLayout();
            this.groupBoxRangierstrasseZielpunkt.SuspendLayout();
            this.groupBoxZugstrasseZielpunkt.SuspendLayout();
            this.groupBoxAusfahrsperrmelder.SuspendLayout();
            this.groupBoxAusfahrabschnittZielVerwendung.SuspendLayout();
            this.groupBoxZuglenkung.SuspendLayout();
            this.groupBoxSelbststellbetrieb.SuspendLayout();
            this.groupBoxLupensymbol.SuspendLayout();
            this.groupBoxGleisfreimeldung.SuspendLayout();
            this.groupBoxSelbststellFahrstrassen.SuspendLayout();
            this.groupBoxSSB3.SuspendLayout();
            this.groupBoxSSB2.SuspendLayout();
            this.groupBoxSSB1.SuspendLayout();
            this.groupBoxZugnummer.SuspendLayout();
            this.groupBoxWeichenImFahrweg.SuspendLayout();
            this.groupBoxOberleitungExist.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkErlaubnisGruppe
            // 
            this.linkErlaubnisGruppe.AutoSize = true;
            this.linkErlaubnisGruppe.Location = new System.Drawing.Point(153, 46);
            this.linkErlaubnisGruppe.Name = "linkErlaubnisGruppe";
            this.linkErlaubnisGruppe.Size = new System.Drawing.Size(85, 13);
            this.linkErlaubnisGruppe.TabIndex = 1;
            this.linkErlaubnisGruppe.TabStop = true;
            this.linkErlaubnisGruppe.Text = "ErlaubnisGruppe";
            this.linkErlaubnisGruppe.Click += new System.EventHandler(this.linkErlaubnisGruppe_Click);
            // 
            // groupBoxSignalgruppe
            // 
            this.groupBoxSignalgruppe.Controls.Add(this.buttonGoto);
            this.groupBoxSignalgruppe.Controls.Add(this.linkLabelSignalgruppe);
            this.groupBoxSignalgruppe.Controls.Add(this.listBoxSignalgruppe);
            this.groupBoxSignalgruppe.Location = new System.Drawing.Point(3, 49);
            this.groupBoxSignalgruppe.Name = "groupBoxSignalgruppe";
            this.groupBoxSignalgruppe.Size = new System.Drawing.Size(200, 114);
            this.groupBoxSignalgruppe.TabIndex = 17;
            this.groupBoxSignalgruppe.TabStop = false;
            this.groupBoxSignalgruppe.Text = "Signalgruppe";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(165, 19);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // linkLabelSignalgruppe
            // 
            this.linkLabelSignalgruppe.AutoSize = true;
            this.linkLabelSignalgruppe.Location = new System.Drawing.Point(162, 52);
            this.linkLabelSignalgruppe.Name = "linkLabelSignalgruppe";
            this.linkLabelSignalgruppe.Size = new System.Drawing.Size(36, 13);
            this.linkLabelSignalgruppe.TabIndex = 1;
            this.linkLabelSignalgruppe.TabStop = true;
            this.linkLabelSignalgruppe.Text = "Signal";
            this.linkLabelSignalgruppe.Click += new System.EventHandler(this.linkLabelSignalgruppe_Click);
            // 
            // listBoxSignalgruppe
            // 
            this.errorProvider.SetError(this.listBoxSignalgruppe, "Auswahl fehlt");
            this.listBoxSignalgruppe.FormattingEnabled = true;
            this.listBoxSignalgruppe.HorizontalScrollbar = true;
            this.listBoxSignalgruppe.Location = new System.Drawing.Point(5, 19);
            this.listBoxSignalgruppe.Name = "listBoxSignalgruppe";
            this.listBoxSignalgruppe.Size = new System.Drawing.Size(140, 82);
            this.listBoxSignalgruppe.TabIndex = 0;
            this.listBoxSignalgruppe.SelectedValueChanged += new System.EventHandler(this.listBoxSignalgruppe_SelectedValueChanged);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 4);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(200, 45);
            this.groupBoxName.TabIndex = 13;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(157, 23);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.Click += new System.EventHandler(this.linkLabelName_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(74, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // groupBoxBlockGleisfreimeldungen
            // 
            this.groupBoxBlockGleisfreimeldungen.Controls.Add(this.linkLabelBlockGleisfreimeldungen);
            this.groupBoxBlockGleisfreimeldungen.Controls.Add(this.listBoxBlockGleisfreimeldungen);
            this.groupBoxBlockGleisfreimeldungen.Location = new System.Drawing.Point(493, 13);
            this.groupBoxBlockGleisfreimeldungen.Name = "groupBoxBlockGleisfreimeldungen";
            this.groupBoxBlockGleisfreimeldungen.Size = new System.Drawing.Size(224, 114);
            this.groupBoxBlockGleisfreimeldungen.TabIndex = 18;
            this.groupBoxBlockGleisfreimeldungen.TabStop = false;
            this.groupBoxBlockGleisfreimeldungen.Text = "Gleisfreimeldungen (mehrf. Auswahl)";
            // 
            // linkLabelBlockGleisfreimeldungen
            // 
            this.linkLabelBlockGleisfreimeldungen.AutoSize = true;
            this.linkLabelBlockGleisfreimeldungen.Location = new System.Drawing.Point(165, 53);
            this.linkLabelBlockGleisfreimeldungen.Name = "linkLabelBlockGleisfreimeldungen";
            this.linkLabelBlockGleisfreimeldungen.Size = new System.Drawing.Size(30, 13);
            this.linkLabelBlockGleisfreimeldungen.TabIndex = 1;
            this.linkLabelBlockGleisfreimeldungen.TabStop = true;
            this.linkLabelBlockGleisfreimeldungen.Text = "GFM";
            this.linkLabelBlockGleisfreimeldungen.Click += new System.EventHandler(this.linkLabelBlockGleisfreimeldungen_Click);
            // 
            // listBoxBlockGleisfreimeldungen
            // 
            this.errorProvider.SetError(this.listBoxBlockGleisfreimeldungen, "Auswahl fehlt");
            this.listBoxBlockGleisfreimeldungen.FormattingEnabled = true;
            this.listBoxBlockGleisfreimeldungen.HorizontalScrollbar = true;
            this.listBoxBlockGleisfreimeldungen.Location = new System.Drawing.Point(5, 19);
            this.listBoxBlockGleisfreimeldungen.Name = "listBoxBlockGleisfreimeldungen";
            this.listBoxBlockGleisfreimeldungen.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxBlockGleisfreimeldungen.Size = new System.Drawing.Size(140, 82);
            this.listBoxBlockGleisfreimeldungen.TabIndex = 0;
            this.listBoxBlockGleisfreimeldungen.SelectedValueChanged += new System.EventHandler(this.listBoxBlockGleisfreimeldungen_SelectedValueChanged);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(207, 4);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(202, 45);
            this.groupBoxStellbefehl.TabIndex = 14;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(137, 23);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.Click += new System.EventHandler(this.linkLabelStellbefehl_Click);
            // 
            // textBoxStellbefehl
            // 
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(6, 20);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(76, 20);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(602, 46);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(602, 11);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 24;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // linkLabelZugstrasseStartpunkt
            // 
            this.linkLabelZugstrasseStartpunkt.AutoSize = true;
            this.linkLabelZugstrasseStartpunkt.Location = new System.Drawing.Point(71, 21);
            this.linkLabelZugstrasseStartpunkt.Name = "linkLabelZugstrasseStartpunkt";
            this.linkLabelZugstrasseStartpunkt.Size = new System.Drawing.Size(65, 13);
            this.linkLabelZugstrasseStartpunkt.TabIndex = 1;
            this.linkLabelZugstrasseStartpunkt.TabStop = true;
            this.linkLabelZugstrasseStartpunkt.Text = "Zugstr. Start";
            this.linkLabelZugstrasseStartpunkt.Click += new System.EventHandler(this.linkLabelZugstrasseStartpunkt_Click);
            // 
            // groupBoxExtStellwerk
            // 
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxBlockZustandsSpiegelung);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxRueckblock);
            this.groupBoxExtStellwerk.Controls.Add(this.groupBoxBlockGleisfreimeldungen);
            this.groupBoxExtStellwerk.Location = new System.Drawing.Point(3, 220);
            this.groupBoxExtStellwerk.Name = "groupBoxExtStellwerk";
            this.groupBoxExtStellwerk.Size = new System.Drawing.Size(723, 138);
            this.groupBoxExtStellwerk.TabIndex = 23;
            this.groupBoxExtStellwerk.TabStop = false;
            this.groupBoxExtStellwerk.Text = "Block Informationen";
            this.groupBoxExtStellwerk.Visible = false;
            // 
            // groupBoxBlockZustandsSpiegelung
            // 
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.buttonGoto2);
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.linkErlaubnisGruppe);
            this.groupBoxBlockZustandsSpiegelung.Controls.Add(this.listBoxBoxBlockZustandsSpiegelung);
            this.groupBoxBlockZustandsSpiegelung.Location = new System.Drawing.Point(6, 13);
            this.groupBoxBlockZustandsSpiegelung.Name = "groupBoxBlockZustandsSpiegelung";
            this.groupBoxBlockZustandsSpiegelung.Size = new System.Drawing.Size(247, 114);
            this.groupBoxBlockZustandsSpiegelung.TabIndex = 3;
            this.groupBoxBlockZustandsSpiegelung.TabStop = false;
            this.groupBoxBlockZustandsSpiegelung.Text = "Erlaubnisfeld";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(177, 19);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 6;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            // 
            // listBoxBoxBlockZustandsSpiegelung
            // 
            this.listBoxBoxBlockZustandsSpiegelung.FormattingEnabled = true;
            this.listBoxBoxBlockZustandsSpiegelung.HorizontalScrollbar = true;
            this.listBoxBoxBlockZustandsSpiegelung.Location = new System.Drawing.Point(5, 19);
            this.listBoxBoxBlockZustandsSpiegelung.Name = "listBoxBoxBlockZustandsSpiegelung";
            this.listBoxBoxBlockZustandsSpiegelung.Size = new System.Drawing.Size(143, 82);
            this.listBoxBoxBlockZustandsSpiegelung.TabIndex = 0;
            this.listBoxBoxBlockZustandsSpiegelung.SelectedValueChanged += new System.EventHandler(this.listBoxBoxBlockZustandsSpiegelung_SelectedValueChanged);
            // 
            // groupBoxRueckblock
            // 
            this.groupBoxRueckblock.Controls.Add(this.buttonRueckblock);
            this.groupBoxRueckblock.Controls.Add(this.linkLabelRueckblock);
            this.groupBoxRueckblock.Controls.Add(this.listBoxRueckblock);
            this.groupBoxRueckblock.Location = new System.Drawing.Point(259, 13);
            this.groupBoxRueckblock.Name = "groupBoxRueckblock";
            this.groupBoxRueckblock.Size = new System.Drawing.Size(226, 114);
            this.groupBoxRueckblock.TabIndex = 17;
            this.groupBoxRueckblock.TabStop = false;
            this.groupBoxRueckblock.Text = "Rückblocken zu";
            // 
            // buttonRueckblock
            // 
            this.buttonRueckblock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonRueckblock.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRueckblock.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonRueckblock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRueckblock.Location = new System.Drawing.Point(165, 19);
            this.buttonRueckblock.Name = "buttonRueckblock";
            this.buttonRueckblock.Size = new System.Drawing.Size(25, 20);
            this.buttonRueckblock.TabIndex = 5;
            this.buttonRueckblock.UseVisualStyleBackColor = false;
            this.buttonRueckblock.EnabledChanged += new System.EventHandler(this.buttonRueckblock_EnabledChanged);
            this.buttonRueckblock.Click += new System.EventHandler(this.buttonRueckblock_Click);
            // 
            // linkLabelRueckblock
            // 
            this.linkLabelRueckblock.AutoSize = true;
            this.linkLabelRueckblock.Location = new System.Drawing.Point(162, 52);
            this.linkLabelRueckblock.Name = "linkLabelRueckblock";
            this.linkLabelRueckblock.Size = new System.Drawing.Size(59, 13);
            this.linkLabelRueckblock.TabIndex = 1;
            this.linkLabelRueckblock.TabStop = true;
            this.linkLabelRueckblock.Text = "Rückblock";
            this.linkLabelRueckblock.Click += new System.EventHandler(this.linkLabelRueckblock_Click);
            // 
            // listBoxRueckblock
            // 
            this.listBoxRueckblock.FormattingEnabled = true;
            this.listBoxRueckblock.HorizontalScrollbar = true;
            this.listBoxRueckblock.Location = new System.Drawing.Point(5, 19);
            this.listBoxRueckblock.Name = "listBoxRueckblock";
            this.listBoxRueckblock.Size = new System.Drawing.Size(140, 82);
            this.listBoxRueckblock.TabIndex = 0;
            this.listBoxRueckblock.SelectedValueChanged += new System.EventHandler(this.listBoxRueckblock_SelectedValueChanged);
            // 
            // groupBoxAkkustischeVorRueckblockmeldung
            // 
            this.groupBoxAkkustischeVorRueckblockmeldung.Controls.Add(this.checkBoxAkkustischeVorRueckblockmeldung);
            this.groupBoxAkkustischeVorRueckblockmeldung.Controls.Add(this.linkLabelAkkustischeVorRueckblockmeldung);
            this.groupBoxAkkustischeVorRueckblockmeldung.Location = new System.Drawing.Point(400, 448);
            this.groupBoxAkkustischeVorRueckblockmeldung.Name = "groupBoxAkkustischeVorRueckblockmeldung";
            this.groupBoxAkkustischeVorRueckblockmeldung.Size = new System.Drawing.Size(135, 45);
            this.groupBoxAkkustischeVorRueckblockmeldung.TabIndex = 14;
            this.groupBoxAkkustischeVorRueckblockmeldung.TabStop = false;
            this.groupBoxAkkustischeVorRueckblockmeldung.Text = "Vor/Rückblockmeld.";
            // 
            // checkBoxAkkustischeVorRueckblockmeldung
            // 
            this.checkBoxAkkustischeVorRueckblockmeldung.AutoSize = true;
            this.checkBoxAkkustischeVorRueckblockmeldung.Location = new System.Drawing.Point(9, 19);
            this.checkBoxAkkustischeVorRueckblockmeldung.Name = "checkBoxAkkustischeVorRueckblockmeldung";
            this.checkBoxAkkustischeVorRueckblockmeldung.Size = new System.Drawing.Size(49, 17);
            this.checkBoxAkkustischeVorRueckblockmeldung.TabIndex = 2;
            this.checkBoxAkkustischeVorRueckblockmeldung.Text = "aktiv";
            this.checkBoxAkkustischeVorRueckblockmeldung.UseVisualStyleBackColor = true;
            this.checkBoxAkkustischeVorRueckblockmeldung.CheckedChanged += new System.EventHandler(this.checkBoxAkkustischeVorRueckblockmeldung_CheckedChanged);
            // 
            // linkLabelAkkustischeVorRueckblockmeldung
            // 
            this.linkLabelAkkustischeVorRueckblockmeldung.AutoSize = true;
            this.linkLabelAkkustischeVorRueckblockmeldung.Location = new System.Drawing.Point(76, 22);
            this.linkLabelAkkustischeVorRueckblockmeldung.Name = "linkLabelAkkustischeVorRueckblockmeldung";
            this.linkLabelAkkustischeVorRueckblockmeldung.Size = new System.Drawing.Size(48, 13);
            this.linkLabelAkkustischeVorRueckblockmeldung.TabIndex = 1;
            this.linkLabelAkkustischeVorRueckblockmeldung.TabStop = true;
            this.linkLabelAkkustischeVorRueckblockmeldung.Text = "Akkustik";
            this.linkLabelAkkustischeVorRueckblockmeldung.Click += new System.EventHandler(this.linkLabelAkkustischeVorRueckblockmeldung_Click);
            // 
            // groupBoxZugstrasseStartpunkt
            // 
            this.groupBoxZugstrasseStartpunkt.Controls.Add(this.checkBoxZugstrasseStartpunkt);
            this.groupBoxZugstrasseStartpunkt.Controls.Add(this.linkLabelZugstrasseStartpunkt);
            this.groupBoxZugstrasseStartpunkt.Location = new System.Drawing.Point(341, 169);
            this.groupBoxZugstrasseStartpunkt.Name = "groupBoxZugstrasseStartpunkt";
            this.groupBoxZugstrasseStartpunkt.Size = new System.Drawing.Size(139, 45);
            this.groupBoxZugstrasseStartpunkt.TabIndex = 21;
            this.groupBoxZugstrasseStartpunkt.TabStop = false;
            this.groupBoxZugstrasseStartpunkt.Text = "Zugstrasse Startpunkt";
            // 
            // checkBoxZugstrasseStartpunkt
            // 
            this.checkBoxZugstrasseStartpunkt.AutoSize = true;
            this.checkBoxZugstrasseStartpunkt.Location = new System.Drawing.Point(7, 20);
            this.checkBoxZugstrasseStartpunkt.Name = "checkBoxZugstrasseStartpunkt";
            this.checkBoxZugstrasseStartpunkt.Size = new System.Drawing.Size(58, 17);
            this.checkBoxZugstrasseStartpunkt.TabIndex = 0;
            this.checkBoxZugstrasseStartpunkt.Text = "erlaubt";
            this.checkBoxZugstrasseStartpunkt.UseVisualStyleBackColor = true;
            this.checkBoxZugstrasseStartpunkt.CheckedChanged += new System.EventHandler(this.checkBoxZugstrasseStartpunkt_CheckedChanged);
            // 
            // checkBoxRangierstrasseStartpunkt
            // 
            this.checkBoxRangierstrasseStartpunkt.AutoSize = true;
            this.checkBoxRangierstrasseStartpunkt.Location = new System.Drawing.Point(7, 20);
            this.checkBoxRangierstrasseStartpunkt.Name = "checkBoxRangierstrasseStartpunkt";
            this.checkBoxRangierstrasseStartpunkt.Size = new System.Drawing.Size(58, 17);
            this.checkBoxRangierstrasseStartpunkt.TabIndex = 0;
            this.checkBoxRangierstrasseStartpunkt.Text = "erlaubt";
            this.checkBoxRangierstrasseStartpunkt.UseVisualStyleBackColor = true;
            this.checkBoxRangierstrasseStartpunkt.CheckedChanged += new System.EventHandler(this.checkBoxRangierstrasseStartpunkt_CheckedChanged);
            // 
            // linkLabelRangierstrasseStartpunkt
            // 
            this.linkLabelRangierstrasseStartpunkt.AutoSize = true;
            this.linkLabelRangierstrasseStartpunkt.Location = new System.Drawing.Point(71, 21);
            this.linkLabelRangierstrasseStartpunkt.Name = "linkLabelRangierstrasseStartpunkt";
            this.linkLabelRangierstrasseStartpunkt.Size = new System.Drawing.Size(83, 13);
            this.linkLabelRangierstrasseStartpunkt.TabIndex = 1;
            this.linkLabelRangierstrasseStartpunkt.TabStop = true;
            this.linkLabelRangierstrasseStartpunkt.Text = "Rangierstr. Start";
            this.linkLabelRangierstrasseStartpunkt.Click += new System.EventHandler(this.linkLabelRangierstrasseStartpunkt_Click);
            // 
            // groupBoxRangierstrasseStartpunkt
            // 
            this.groupBoxRangierstrasseStartpunkt.Controls.Add(this.checkBoxRangierstrasseStartpunkt);
            this.groupBoxRangierstrasseStartpunkt.Controls.Add(this.linkLabelRangierstrasseStartpunkt);
            this.groupBoxRangierstrasseStartpunkt.Location = new System.Drawing.Point(3, 169);
            this.groupBoxRangierstrasseStartpunkt.Name = "groupBoxRangierstrasseStartpunkt";
            this.groupBoxRangierstrasseStartpunkt.Size = new System.Drawing.Size(163, 45);
            this.groupBoxRangierstrasseStartpunkt.TabIndex = 19;
            this.groupBoxRangierstrasseStartpunkt.TabStop = false;
            this.groupBoxRangierstrasseStartpunkt.Text = "Rangierstrasse Startpunkt";
            // 
            // checkBoxZugstrasseZielpunkt
            // 
            this.checkBoxZugstrasseZielpunkt.AutoSize = true;
            this.checkBoxZugstrasseZielpunkt.Location = new System.Drawing.Point(7, 20);
            this.checkBoxZugstrasseZielpunkt.Name = "checkBoxZugstrasseZielpunkt";
            this.checkBoxZugstrasseZielpunkt.Size = new System.Drawing.Size(58, 17);
            this.checkBoxZugstrasseZielpunkt.TabIndex = 0;
            this.checkBoxZugstrasseZielpunkt.Text = "erlaubt";
            this.checkBoxZugstrasseZielpunkt.UseVisualStyleBackColor = true;
            this.checkBoxZugstrasseZielpunkt.CheckedChanged += new System.EventHandler(this.checkBoxZugstrasseZielpunkt_CheckedChanged);
            // 
            // groupBoxRangierstrasseZielpunkt
            // 
            this.groupBoxRangierstrasseZielpunkt.Controls.Add(this.checkBoxRangierstrasseZielpunkt);
            this.groupBoxRangierstrasseZielpunkt.Controls.Add(this.linkLabelRangierstrasseZielpunkt);
            this.groupBoxRangierstrasseZielpunkt.Location = new System.Drawing.Point(172, 169);
            this.groupBoxRangierstrasseZielpunkt.Name = "groupBoxRangierstrasseZielpunkt";
            this.groupBoxRangierstrasseZielpunkt.Size = new System.Drawing.Size(163, 45);
            this.groupBoxRangierstrasseZielpunkt.TabIndex = 20;
            this.groupBoxRangierstrasseZielpunkt.TabStop = false;
            this.groupBoxRangierstrasseZielpunkt.Text = "Rangierstrasse Zielpunkt";
            // 
            // checkBoxRangierstrasseZielpunkt
            // 
            this.checkBoxRangierstrasseZielpunkt.AutoSize = true;
            this.checkBoxRangierstrasseZielpunkt.Location = new System.Drawing.Point(7, 20);
            this.checkBoxRangierstrasseZielpunkt.Name = "checkBoxRangierstrasseZielpunkt";
            this.checkBoxRangierstrasseZielpunkt.Size = new System.Drawing.Size(58, 17);
            this.checkBoxRangierstrasseZielpunkt.TabIndex = 0;
            this.checkBoxRangierstrasseZielpunkt.Text = "erlaubt";
            this.checkBoxRangierstrasseZielpunkt.UseVisualStyleBackColor = true;
            this.checkBoxRangierstrasseZielpunkt.CheckedChanged += new System.EventHandler(this.checkBoxRangierstrasseZielpunkt_CheckedChanged);
            // 
            // linkLabelRangierstrasseZielpunkt
            // 
            this.linkLabelRangierstrasseZielpunkt.AutoSize = true;
            this.linkLabelRangierstrasseZielpunkt.Location = new System.Drawing.Point(71, 14);
            this.linkLabelRangierstrasseZielpunkt.Name = "linkLabelRangierstrasseZielpunkt";
            this.linkLabelRangierstrasseZielpunkt.Size = new System.Drawing.Size(78, 13);
            this.linkLabelRangierstrasseZielpunkt.TabIndex = 1;
            this.linkLabelRangierstrasseZielpunkt.TabStop = true;
            this.linkLabelRangierstrasseZielpunkt.Text = "Rangierstr. Ziel";
            this.linkLabelRangierstrasseZielpunkt.Click += new System.EventHandler(this.linkLabelRangierstrasseZielpunkt_Click);
            // 
            // groupBoxZugstrasseZielpunkt
            // 
            this.groupBoxZugstrasseZielpunkt.Controls.Add(this.checkBoxZugstrasseZielpunkt);
            this.groupBoxZugstrasseZielpunkt.Controls.Add(this.linkLabelZugstrasseZielpunkt);
            this.groupBoxZugstrasseZielpunkt.Location = new System.Drawing.Point(486, 169);
            this.groupBoxZugstrasseZielpunkt.Name = "groupBoxZugstrasseZielpunkt";
            this.groupBoxZugstrasseZielpunkt.Size = new System.Drawing.Size(140, 45);
            this.groupBoxZugstrasseZielpunkt.TabIndex = 22;
            this.groupBoxZugstrasseZielpunkt.TabStop = false;
            this.groupBoxZugstrasseZielpunkt.Text = "Zugstrasse Zielpunkt";
            // 
            // linkLabelZugstrasseZielpunkt
            // 
            this.linkLabelZugstrasseZielpunkt.AutoSize = true;
            this.linkLabelZugstrasseZielpunkt.Location = new System.Drawing.Point(71, 21);
            this.linkLabelZugstrasseZielpunkt.Name = "linkLabelZugstrasseZielpunkt";
            this.linkLabelZugstrasseZielpunkt.Size = new System.Drawing.Size(60, 13);
            this.linkLabelZugstrasseZielpunkt.TabIndex = 1;
            this.linkLabelZugstrasseZielpunkt.TabStop = true;
            this.linkLabelZugstrasseZielpunkt.Text = "Zugstr. Ziel";
            this.linkLabelZugstrasseZielpunkt.Click += new System.EventHandler(this.linkLabelZugstrasseZielpunkt_Click);
            // 
            // groupBoxAusfahrsperrmelder
            // 
            this.groupBoxAusfahrsperrmelder.Controls.Add(this.checkBoxAusfahrsperrmelder);
            this.groupBoxAusfahrsperrmelder.Controls.Add(this.linkLabelAusfahrsperrmelder);
            this.groupBoxAusfahrsperrmelder.Location = new System.Drawing.Point(201, 447);
            this.groupBoxAusfahrsperrmelder.Name = "groupBoxAusfahrsperrmelder";
            this.groupBoxAusfahrsperrmelder.Size = new System.Drawing.Size(193, 45);
            this.groupBoxAusfahrsperrmelder.TabIndex = 27;
            this.groupBoxAusfahrsperrmelder.TabStop = false;
            this.groupBoxAusfahrsperrmelder.Text = "Ausfahrsperrmelder";
            this.groupBoxAusfahrsperrmelder.Visible = false;
            // 
            // checkBoxAusfahrsperrmelder
            // 
            this.checkBoxAusfahrsperrmelder.AutoSize = true;
            this.checkBoxAusfahrsperrmelder.Location = new System.Drawing.Point(7, 20);
            this.checkBoxAusfahrsperrmelder.Name = "checkBoxAusfahrsperrmelder";
            this.checkBoxAusfahrsperrmelder.Size = new System.Drawing.Size(69, 17);
            this.checkBoxAusfahrsperrmelder.TabIndex = 0;
            this.checkBoxAusfahrsperrmelder.Text = "anzeigen";
            this.checkBoxAusfahrsperrmelder.UseVisualStyleBackColor = true;
            this.checkBoxAusfahrsperrmelder.CheckedChanged += new System.EventHandler(this.checkBoxAusfahrsperrmelder_CheckedChanged);
            // 
            // linkLabelAusfahrsperrmelder
            // 
            this.linkLabelAusfahrsperrmelder.AutoSize = true;
            this.linkLabelAusfahrsperrmelder.Location = new System.Drawing.Point(86, 22);
            this.linkLabelAusfahrsperrmelder.Name = "linkLabelAusfahrsperrmelder";
            this.linkLabelAusfahrsperrmelder.Size = new System.Drawing.Size(97, 13);
            this.linkLabelAusfahrsperrmelder.TabIndex = 1;
            this.linkLabelAusfahrsperrmelder.TabStop = true;
            this.linkLabelAusfahrsperrmelder.Text = "Ausfahrsperrmelder";
            this.linkLabelAusfahrsperrmelder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAusfahrsperrmelder_LinkClicked);
            // 
            // groupBoxAusfahrabschnittZielVerwendung
            // 
            this.groupBoxAusfahrabschnittZielVerwendung.Controls.Add(this.checkBoxAusfahrabschnittZielVerwendung);
            this.groupBoxAusfahrabschnittZielVerwendung.Controls.Add(this.linkLabelAusfahrabschnitt);
            this.groupBoxAusfahrabschnittZielVerwendung.Location = new System.Drawing.Point(3, 447);
            this.groupBoxAusfahrabschnittZielVerwendung.Name = "groupBoxAusfahrabschnittZielVerwendung";
            this.groupBoxAusfahrabschnittZielVerwendung.Size = new System.Drawing.Size(192, 45);
            this.groupBoxAusfahrabschnittZielVerwendung.TabIndex = 26;
            this.groupBoxAusfahrabschnittZielVerwendung.TabStop = false;
            this.groupBoxAusfahrabschnittZielVerwendung.Text = "Ausfahrabschnitt Ziel";
            this.groupBoxAusfahrabschnittZielVerwendung.Visible = false;
            // 
            // checkBoxAusfahrabschnittZielVerwendung
            // 
            this.checkBoxAusfahrabschnittZielVerwendung.AutoSize = true;
            this.checkBoxAusfahrabschnittZielVerwendung.Location = new System.Drawing.Point(7, 20);
            this.checkBoxAusfahrabschnittZielVerwendung.Name = "checkBoxAusfahrabschnittZielVerwendung";
            this.checkBoxAusfahrabschnittZielVerwendung.Size = new System.Drawing.Size(86, 17);
            this.checkBoxAusfahrabschnittZielVerwendung.TabIndex = 0;
            this.checkBoxAusfahrabschnittZielVerwendung.Text = "Verwendung";
            this.checkBoxAusfahrabschnittZielVerwendung.UseVisualStyleBackColor = true;
            this.checkBoxAusfahrabschnittZielVerwendung.CheckedChanged += new System.EventHandler(this.checkBoxAusfahrabschnittZielVerwendung_CheckedChanged);
            // 
            // linkLabelAusfahrabschnitt
            // 
            this.linkLabelAusfahrabschnitt.AutoSize = true;
            this.linkLabelAusfahrabschnitt.Location = new System.Drawing.Point(98, 22);
            this.linkLabelAusfahrabschnitt.Name = "linkLabelAusfahrabschnitt";
            this.linkLabelAusfahrabschnitt.Size = new System.Drawing.Size(86, 13);
            this.linkLabelAusfahrabschnitt.TabIndex = 1;
            this.linkLabelAusfahrabschnitt.TabStop = true;
            this.linkLabelAusfahrabschnitt.Text = "Ausfahrabschnitt";
            this.linkLabelAusfahrabschnitt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAusfahrabschnitt_LinkClicked);
            // 
            // groupBoxZuglenkung
            // 
            this.groupBoxZuglenkung.Controls.Add(this.checkBoxZuglenkung);
            this.groupBoxZuglenkung.Controls.Add(this.linkLabelZuglenkung);
            this.groupBoxZuglenkung.Location = new System.Drawing.Point(415, 61);
            this.groupBoxZuglenkung.Name = "groupBoxZuglenkung";
            this.groupBoxZuglenkung.Size = new System.Drawing.Size(163, 48);
            this.groupBoxZuglenkung.TabIndex = 29;
            this.groupBoxZuglenkung.TabStop = false;
            this.groupBoxZuglenkung.Text = "Zuglenkung";
            // 
            // checkBoxZuglenkung
            // 
            this.checkBoxZuglenkung.AutoSize = true;
            this.checkBoxZuglenkung.Location = new System.Drawing.Point(7, 20);
            this.checkBoxZuglenkung.Name = "checkBoxZuglenkung";
            this.checkBoxZuglenkung.Size = new System.Drawing.Size(62, 17);
            this.checkBoxZuglenkung.TabIndex = 0;
            this.checkBoxZuglenkung.Text = "möglich";
            this.checkBoxZuglenkung.UseVisualStyleBackColor = true;
            this.checkBoxZuglenkung.CheckedChanged += new System.EventHandler(this.checkBoxZuglenkung_CheckedChanged);
            // 
            // linkLabelZuglenkung
            // 
            this.linkLabelZuglenkung.AutoSize = true;
            this.linkLabelZuglenkung.Location = new System.Drawing.Point(71, 21);
            this.linkLabelZuglenkung.Name = "linkLabelZuglenkung";
            this.linkLabelZuglenkung.Size = new System.Drawing.Size(64, 13);
            this.linkLabelZuglenkung.TabIndex = 1;
            this.linkLabelZuglenkung.TabStop = true;
            this.linkLabelZuglenkung.Text = "Zuglenkung";
            this.linkLabelZuglenkung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZuglenkung_LinkClicked);
            // 
            // groupBoxSelbststellbetrieb
            // 
            this.groupBoxSelbststellbetrieb.Controls.Add(this.checkBoxSelbststellbetrieb);
            this.groupBoxSelbststellbetrieb.Controls.Add(this.linkLabelSelbststellbetrieb);
            this.groupBoxSelbststellbetrieb.Location = new System.Drawing.Point(415, 4);
            this.groupBoxSelbststellbetrieb.Name = "groupBoxSelbststellbetrieb";
            this.groupBoxSelbststellbetrieb.Size = new System.Drawing.Size(163, 48);
            this.groupBoxSelbststellbetrieb.TabIndex = 28;
            this.groupBoxSelbststellbetrieb.TabStop = false;
            this.groupBoxSelbststellbetrieb.Text = "Selbststellbetrieb";
            // 
            // checkBoxSelbststellbetrieb
            // 
            this.checkBoxSelbststellbetrieb.AutoSize = true;
            this.checkBoxSelbststellbetrieb.Location = new System.Drawing.Point(7, 20);
            this.checkBoxSelbststellbetrieb.Name = "checkBoxSelbststellbetrieb";
            this.checkBoxSelbststellbetrieb.Size = new System.Drawing.Size(62, 17);
            this.checkBoxSelbststellbetrieb.TabIndex = 0;
            this.checkBoxSelbststellbetrieb.Text = "möglich";
            this.checkBoxSelbststellbetrieb.UseVisualStyleBackColor = true;
            this.checkBoxSelbststellbetrieb.CheckedChanged += new System.EventHandler(this.checkBoxSelbststellbetrieb_CheckedChanged);
            // 
            // linkLabelSelbststellbetrieb
            // 
            this.linkLabelSelbststellbetrieb.AutoSize = true;
            this.linkLabelSelbststellbetrieb.Location = new System.Drawing.Point(70, 22);
            this.linkLabelSelbststellbetrieb.Name = "linkLabelSelbststellbetrieb";
            this.linkLabelSelbststellbetrieb.Size = new System.Drawing.Size(86, 13);
            this.linkLabelSelbststellbetrieb.TabIndex = 1;
            this.linkLabelSelbststellbetrieb.TabStop = true;
            this.linkLabelSelbststellbetrieb.Text = "Selbststellbetrieb";
            this.linkLabelSelbststellbetrieb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSelbststellbetrieb_LinkClicked);
            // 
            // groupBoxLupensymbol
            // 
            this.groupBoxLupensymbol.Controls.Add(this.checkBoxLinksVomGleis);
            this.groupBoxLupensymbol.Controls.Add(this.linkLabelLinksVomGleis);
            this.groupBoxLupensymbol.Location = new System.Drawing.Point(415, 115);
            this.groupBoxLupensymbol.Name = "groupBoxLupensymbol";
            this.groupBoxLupensymbol.Size = new System.Drawing.Size(163, 48);
            this.groupBoxLupensymbol.TabIndex = 30;
            this.groupBoxLupensymbol.TabStop = false;
            this.groupBoxLupensymbol.Text = "Lupensymbol";
            // 
            // checkBoxLinksVomGleis
            // 
            this.checkBoxLinksVomGleis.AutoSize = true;
            this.checkBoxLinksVomGleis.Location = new System.Drawing.Point(7, 20);
            this.checkBoxLinksVomGleis.Name = "checkBoxLinksVomGleis";
            this.checkBoxLinksVomGleis.Size = new System.Drawing.Size(96, 17);
            this.checkBoxLinksVomGleis.TabIndex = 0;
            this.checkBoxLinksVomGleis.Text = "links vom Gleis";
            this.checkBoxLinksVomGleis.UseVisualStyleBackColor = true;
            this.checkBoxLinksVomGleis.CheckedChanged += new System.EventHandler(this.checkBoxLinksVomGleis_CheckedChanged);
            // 
            // linkLabelLinksVomGleis
            // 
            this.linkLabelLinksVomGleis.AutoSize = true;
            this.linkLabelLinksVomGleis.Location = new System.Drawing.Point(124, 20);
            this.linkLabelLinksVomGleis.Name = "linkLabelLinksVomGleis";
            this.linkLabelLinksVomGleis.Size = new System.Drawing.Size(32, 13);
            this.linkLabelLinksVomGleis.TabIndex = 1;
            this.linkLabelLinksVomGleis.TabStop = true;
            this.linkLabelLinksVomGleis.Text = "Links";
            this.linkLabelLinksVomGleis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLinksVomGleis_LinkClicked);
            // 
            // groupBoxGleisfreimeldung
            // 
            this.groupBoxGleisfreimeldung.Controls.Add(this.buttonGoto3);
            this.groupBoxGleisfreimeldung.Controls.Add(this.linkLabel1);
            this.groupBoxGleisfreimeldung.Controls.Add(this.listBoxGleisfreimeldung);
            this.groupBoxGleisfreimeldung.Location = new System.Drawing.Point(207, 49);
            this.groupBoxGleisfreimeldung.Name = "groupBoxGleisfreimeldung";
            this.groupBoxGleisfreimeldung.Size = new System.Drawing.Size(202, 114);
            this.groupBoxGleisfreimeldung.TabIndex = 18;
            this.groupBoxGleisfreimeldung.TabStop = false;
            this.groupBoxGleisfreimeldung.Text = "Gleisfreimeldung";
            // 
            // buttonGoto3
            // 
            this.buttonGoto3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto3.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto3.Location = new System.Drawing.Point(168, 19);
            this.buttonGoto3.Name = "buttonGoto3";
            this.buttonGoto3.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto3.TabIndex = 5;
            this.buttonGoto3.UseVisualStyleBackColor = false;
            this.buttonGoto3.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto3.Click += new System.EventHandler(this.buttonGoto3_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(165, 53);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(30, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "GFM";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabelGleisfreimeldung_Click);
            // 
            // listBoxGleisfreimeldung
            // 
            this.listBoxGleisfreimeldung.FormattingEnabled = true;
            this.listBoxGleisfreimeldung.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldung.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldung.Name = "listBoxGleisfreimeldung";
            this.listBoxGleisfreimeldung.Size = new System.Drawing.Size(140, 82);
            this.listBoxGleisfreimeldung.TabIndex = 0;
            this.listBoxGleisfreimeldung.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldung_SelectedValueChanged);
            // 
            // groupBoxSelbststellFahrstrassen
            // 
            this.groupBoxSelbststellFahrstrassen.Controls.Add(this.groupBoxSSB3);
            this.groupBoxSelbststellFahrstrassen.Controls.Add(this.groupBoxSSB2);
            this.groupBoxSelbststellFahrstrassen.Controls.Add(this.groupBoxSSB1);
            this.groupBoxSelbststellFahrstrassen.Location = new System.Drawing.Point(3, 364);
            this.groupBoxSelbststellFahrstrassen.Name = "groupBoxSelbststellFahrstrassen";
            this.groupBoxSelbststellFahrstrassen.Size = new System.Drawing.Size(432, 74);
            this.groupBoxSelbststellFahrstrassen.TabIndex = 31;
            this.groupBoxSelbststellFahrstrassen.TabStop = false;
            this.groupBoxSelbststellFahrstrassen.Text = "Selbststellbetrieb Fahrstrassendefinitionen";
            // 
            // groupBoxSSB3
            // 
            this.groupBoxSSB3.Controls.Add(this.linkLabelSSB3);
            this.groupBoxSSB3.Controls.Add(this.textBoxSSB3);
            this.groupBoxSSB3.Location = new System.Drawing.Point(287, 19);
            this.groupBoxSSB3.Name = "groupBoxSSB3";
            this.groupBoxSSB3.Size = new System.Drawing.Size(135, 45);
            this.groupBoxSSB3.TabIndex = 4;
            this.groupBoxSSB3.TabStop = false;
            this.groupBoxSSB3.Text = "Interne Fahrstr. ID 3";
            // 
            // linkLabelSSB3
            // 
            this.linkLabelSSB3.AutoSize = true;
            this.linkLabelSSB3.Location = new System.Drawing.Point(73, 22);
            this.linkLabelSSB3.Name = "linkLabelSSB3";
            this.linkLabelSSB3.Size = new System.Drawing.Size(50, 13);
            this.linkLabelSSB3.TabIndex = 1;
            this.linkLabelSSB3.TabStop = true;
            this.linkLabelSSB3.Text = "FahrstrID";
            this.linkLabelSSB3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSSB3_LinkClicked);
            // 
            // textBoxSSB3
            // 
            this.textBoxSSB3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSSB3.Location = new System.Drawing.Point(6, 19);
            this.textBoxSSB3.Name = "textBoxSSB3";
            this.textBoxSSB3.Size = new System.Drawing.Size(48, 20);
            this.textBoxSSB3.TabIndex = 0;
            this.textBoxSSB3.TextChanged += new System.EventHandler(this.textBoxSSB3_TextChanged);
            this.textBoxSSB3.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxSSB2
            // 
            this.groupBoxSSB2.Controls.Add(this.linkLabelSSB2);
            this.groupBoxSSB2.Controls.Add(this.textBoxSSB2);
            this.groupBoxSSB2.Location = new System.Drawing.Point(146, 19);
            this.groupBoxSSB2.Name = "groupBoxSSB2";
            this.groupBoxSSB2.Size = new System.Drawing.Size(135, 45);
            this.groupBoxSSB2.TabIndex = 4;
            this.groupBoxSSB2.TabStop = false;
            this.groupBoxSSB2.Text = "Interne Fahrstr. ID 2";
            // 
            // linkLabelSSB2
            // 
            this.linkLabelSSB2.AutoSize = true;
            this.linkLabelSSB2.Location = new System.Drawing.Point(73, 22);
            this.linkLabelSSB2.Name = "linkLabelSSB2";
            this.linkLabelSSB2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelSSB2.TabIndex = 1;
            this.linkLabelSSB2.TabStop = true;
            this.linkLabelSSB2.Text = "FahrstrID";
            this.linkLabelSSB2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSSB2_LinkClicked);
            // 
            // textBoxSSB2
            // 
            this.textBoxSSB2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSSB2.Location = new System.Drawing.Point(6, 19);
            this.textBoxSSB2.Name = "textBoxSSB2";
            this.textBoxSSB2.Size = new System.Drawing.Size(48, 20);
            this.textBoxSSB2.TabIndex = 0;
            this.textBoxSSB2.TextChanged += new System.EventHandler(this.textBoxSSB2_TextChanged);
            this.textBoxSSB2.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxSSB1
            // 
            this.groupBoxSSB1.Controls.Add(this.linkLabelSSB1);
            this.groupBoxSSB1.Controls.Add(this.textBoxSSB1);
            this.groupBoxSSB1.Location = new System.Drawing.Point(5, 19);
            this.groupBoxSSB1.Name = "groupBoxSSB1";
            this.groupBoxSSB1.Size = new System.Drawing.Size(135, 45);
            this.groupBoxSSB1.TabIndex = 4;
            this.groupBoxSSB1.TabStop = false;
            this.groupBoxSSB1.Text = "Interne Fahrstr. ID 1";
            // 
            // linkLabelSSB1
            // 
            this.linkLabelSSB1.AutoSize = true;
            this.linkLabelSSB1.Location = new System.Drawing.Point(73, 22);
            this.linkLabelSSB1.Name = "linkLabelSSB1";
            this.linkLabelSSB1.Size = new System.Drawing.Size(50, 13);
            this.linkLabelSSB1.TabIndex = 1;
            this.linkLabelSSB1.TabStop = true;
            this.linkLabelSSB1.Text = "FahrstrID";
            this.linkLabelSSB1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSSB1_LinkClicked);
            // 
            // textBoxSSB1
            // 
            this.textBoxSSB1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSSB1.Location = new System.Drawing.Point(6, 19);
            this.textBoxSSB1.Name = "textBoxSSB1";
            this.textBoxSSB1.Size = new System.Drawing.Size(48, 20);
            this.textBoxSSB1.TabIndex = 0;
            this.textBoxSSB1.TextChanged += new System.EventHandler(this.textBoxSSB1_TextChanged);
            this.textBoxSSB1.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelderGr);
            // 
            // groupBoxZugnummer
            // 
            this.groupBoxZugnummer.Controls.Add(this.linkLabelZugnummer);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxGegengleis);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxAusfahrt);
            this.groupBoxZugnummer.Controls.Add(this.checkBoxEinfahrt);
            this.groupBoxZugnummer.Location = new System.Drawing.Point(542, 364);
            this.groupBoxZugnummer.Name = "groupBoxZugnummer";
            this.groupBoxZugnummer.Size = new System.Drawing.Size(184, 74);
            this.groupBoxZugnummer.TabIndex = 32;
            this.groupBoxZugnummer.TabStop = false;
            this.groupBoxZugnummer.Text = "Zugnummer";
            // 
            // linkLabelZugnummer
            // 
            this.linkLabelZugnummer.AutoSize = true;
            this.linkLabelZugnummer.Location = new System.Drawing.Point(107, 41);
            this.linkLabelZugnummer.Name = "linkLabelZugnummer";
            this.linkLabelZugnummer.Size = new System.Drawing.Size(71, 13);
            this.linkLabelZugnummer.TabIndex = 1;
            this.linkLabelZugnummer.TabStop = true;
            this.linkLabelZugnummer.Text = "ZN Drucktext";
            this.linkLabelZugnummer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZugnummer_LinkClicked);
            // 
            // checkBoxGegengleis
            // 
            this.checkBoxGegengleis.AutoSize = true;
            this.checkBoxGegengleis.Location = new System.Drawing.Point(99, 19);
            this.checkBoxGegengleis.Name = "checkBoxGegengleis";
            this.checkBoxGegengleis.Size = new System.Drawing.Size(79, 17);
            this.checkBoxGegengleis.TabIndex = 0;
            this.checkBoxGegengleis.Text = "Gegengleis";
            this.checkBoxGegengleis.UseVisualStyleBackColor = true;
            this.checkBoxGegengleis.CheckedChanged += new System.EventHandler(this.checkBoxGegengleis_CheckedChanged);
            // 
            // checkBoxAusfahrt
            // 
            this.checkBoxAusfahrt.AutoSize = true;
            this.checkBoxAusfahrt.Location = new System.Drawing.Point(6, 42);
            this.checkBoxAusfahrt.Name = "checkBoxAusfahrt";
            this.checkBoxAusfahrt.Size = new System.Drawing.Size(65, 17);
            this.checkBoxAusfahrt.TabIndex = 0;
            this.checkBoxAusfahrt.Text = "Ausfahrt";
            this.checkBoxAusfahrt.UseVisualStyleBackColor = true;
            this.checkBoxAusfahrt.CheckedChanged += new System.EventHandler(this.checkBoxAusfahrt_CheckedChanged);
            // 
            // checkBoxEinfahrt
            // 
            this.checkBoxEinfahrt.AutoSize = true;
            this.checkBoxEinfahrt.Location = new System.Drawing.Point(6, 19);
            this.checkBoxEinfahrt.Name = "checkBoxEinfahrt";
            this.checkBoxEinfahrt.Size = new System.Drawing.Size(62, 17);
            this.checkBoxEinfahrt.TabIndex = 0;
            this.checkBoxEinfahrt.Text = "Einfahrt";
            this.checkBoxEinfahrt.UseVisualStyleBackColor = true;
            this.checkBoxEinfahrt.CheckedChanged += new System.EventHandler(this.checkBoxEinfahrt_CheckedChanged);
            // 
            // groupBoxWeichenImFahrweg
            // 
            this.groupBoxWeichenImFahrweg.Controls.Add(this.checkBoxWeichenImFahrweg);
            this.groupBoxWeichenImFahrweg.Controls.Add(this.linkLabelWeichenImFahrweg);
            this.groupBoxWeichenImFahrweg.Location = new System.Drawing.Point(3, 498);
            this.groupBoxWeichenImFahrweg.Name = "groupBoxWeichenImFahrweg";
            this.groupBoxWeichenImFahrweg.Size = new System.Drawing.Size(391, 45);
            this.groupBoxWeichenImFahrweg.TabIndex = 33;
            this.groupBoxWeichenImFahrweg.TabStop = false;
            this.groupBoxWeichenImFahrweg.Text = "Weichenlaufkette sperren notwendig wenn";
            this.groupBoxWeichenImFahrweg.Visible = false;
            // 
            // checkBoxWeichenImFahrweg
            // 
            this.checkBoxWeichenImFahrweg.AutoSize = true;
            this.checkBoxWeichenImFahrweg.Location = new System.Drawing.Point(5, 21);
            this.checkBoxWeichenImFahrweg.Name = "checkBoxWeichenImFahrweg";
            this.checkBoxWeichenImFahrweg.Size = new System.Drawing.Size(180, 17);
            this.checkBoxWeichenImFahrweg.TabIndex = 0;
            this.checkBoxWeichenImFahrweg.Text = "Weichen im Fahrweg vorhanden";
            this.checkBoxWeichenImFahrweg.UseVisualStyleBackColor = true;
            this.checkBoxWeichenImFahrweg.CheckedChanged += new System.EventHandler(this.checkBoxWeichenImFahrweg_CheckedChanged);
            // 
            // linkLabelWeichenImFahrweg
            // 
            this.linkLabelWeichenImFahrweg.AutoSize = true;
            this.linkLabelWeichenImFahrweg.Location = new System.Drawing.Point(274, 21);
            this.linkLabelWeichenImFahrweg.Name = "linkLabelWeichenImFahrweg";
            this.linkLabelWeichenImFahrweg.Size = new System.Drawing.Size(107, 13);
            this.linkLabelWeichenImFahrweg.TabIndex = 1;
            this.linkLabelWeichenImFahrweg.TabStop = true;
            this.linkLabelWeichenImFahrweg.Text = "Weichen im Fahrweg";
            this.linkLabelWeichenImFahrweg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeichenImFahrweg_LinkClicked);
            // 
            // groupBoxOberleitungExist
            // 
            this.groupBoxOberleitungExist.Controls.Add(this.checkBoxOberleitungExist);
            this.groupBoxOberleitungExist.Controls.Add(this.linkLabelOberleitungExist);
            this.groupBoxOberleitungExist.Location = new System.Drawing.Point(541, 448);
            this.groupBoxOberleitungExist.Name = "groupBoxOberleitungExist";
            this.groupBoxOberleitungExist.Size = new System.Drawing.Size(185, 44);
            this.groupBoxOberleitungExist.TabIndex = 42;
            this.groupBoxOberleitungExist.TabStop = false;
            this.groupBoxOberleitungExist.Text = "Oberleitung";
            // 
            // checkBoxOberleitungExist
            // 
            this.checkBoxOberleitungExist.AutoSize = true;
            this.checkBoxOberleitungExist.Location = new System.Drawing.Point(6, 18);
            this.checkBoxOberleitungExist.Name = "checkBoxOberleitungExist";
            this.checkBoxOberleitungExist.Size = new System.Drawing.Size(77, 17);
            this.checkBoxOberleitungExist.TabIndex = 3;
            this.checkBoxOberleitungExist.Text = "vorhanden";
            this.checkBoxOberleitungExist.UseVisualStyleBackColor = true;
            this.checkBoxOberleitungExist.CheckedChanged += new System.EventHandler(this.checkBoxOberleitungExist_CheckedChanged);
            // 
            // linkLabelOberleitungExist
            // 
            this.linkLabelOberleitungExist.AutoSize = true;
            this.linkLabelOberleitungExist.Location = new System.Drawing.Point(117, 19);
            this.linkLabelOberleitungExist.Name = "linkLabelOberleitungExist";
            this.linkLabelOberleitungExist.Size = new System.Drawing.Size(61, 13);
            this.linkLabelOberleitungExist.TabIndex = 1;
            this.linkLabelOberleitungExist.TabStop = true;
            this.linkLabelOberleitungExist.Text = "Oberleitung";
            this.linkLabelOberleitungExist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOberleitungExist_LinkClicked);
            // 
            // Streckengruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxOberleitungExist);
            this.Controls.Add(this.groupBoxWeichenImFahrweg);
            this.Controls.Add(this.groupBoxZugnummer);
            this.Controls.Add(this.groupBoxSelbststellFahrstrassen);
            this.Controls.Add(this.groupBoxAkkustischeVorRueckblockmeldung);
            this.Controls.Add(this.groupBoxLupensymbol);
            this.Controls.Add(this.groupBoxGleisfreimeldung);
            this.Controls.Add(this.groupBoxZuglenkung);
            this.Controls.Add(this.groupBoxSelbststellbetrieb);
            this.Controls.Add(this.groupBoxAusfahrsperrmelder);
            this.Controls.Add(this.groupBoxAusfahrabschnittZielVerwendung);
            this.Controls.Add(this.groupBoxSignalgruppe);
            this.Controls.Add(this.groupBoxName);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxExtStellwerk);
            this.Controls.Add(this.groupBoxZugstrasseStartpunkt);
            this.Controls.Add(this.groupBoxRangierstrasseStartpunkt);
            this.Controls.Add(this.groupBoxRangierstrasseZielpunkt);
            this.Controls.Add(this.groupBoxZugstrasseZielpunkt);
            this.Name = "Streckengruppe";
            this.Size = new System.Drawing.Size(729, 552);
            this.groupBoxSignalgruppe.ResumeLayout(false);
            this.groupBoxSignalgruppe.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxBlockGleisfreimeldungen.ResumeLayout(false);
            this.groupBoxBlockGleisfreimeldungen.PerformLayout();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxExtStellwerk.ResumeLayout(false);
            this.groupBoxBlockZustandsSpiegelung.ResumeLayout(false);
            this.groupBoxBlockZustandsSpiegelung.PerformLayout();
            this.groupBoxRueckblock.ResumeLayout(false);
            this.groupBoxRueckblock.PerformLayout();
            this.groupBoxAkkustischeVorRueckblockmeldung.ResumeLayout(false);
            this.groupBoxAkkustischeVorRueckblockmeldung.PerformLayout();
            this.groupBoxZugstrasseStartpunkt.ResumeLayout(false);
            this.groupBoxZugstrasseStartpunkt.PerformLayout();
			this.groupBoxRangierstrasseStartpunkt.ResumeLayout(false);
			this.groupBoxRangierstrasseStartpunkt.PerformLayout();
			this.groupBoxRangierstrasseZielpunkt.ResumeLayout(false);
			this.groupBoxRangierstrasseZielpunkt.PerformLayout();
			this.groupBoxZugstrasseZielpunkt.ResumeLayout(false);
            this.groupBoxZugstrasseZielpunkt.PerformLayout();
            this.groupBoxAusfahrsperrmelder.ResumeLayout(false);
            this.groupBoxAusfahrsperrmelder.PerformLayout();
            this.groupBoxAusfahrabschnittZielVerwendung.ResumeLayout(false);
            this.groupBoxAusfahrabschnittZielVerwendung.PerformLayout();
            this.groupBoxZuglenkung.ResumeLayout(false);
            this.groupBoxZuglenkung.PerformLayout();
            this.groupBoxSelbststellbetrieb.ResumeLayout(false);
            this.groupBoxSelbststellbetrieb.PerformLayout();
            this.groupBoxLupensymbol.ResumeLayout(false);
            this.groupBoxLupensymbol.PerformLayout();
            this.groupBoxGleisfreimeldung.ResumeLayout(false);
            this.groupBoxGleisfreimeldung.PerformLayout();
            this.groupBoxSelbststellFahrstrassen.ResumeLayout(false);
            this.groupBoxSSB3.ResumeLayout(false);
            this.groupBoxSSB3.PerformLayout();
            this.groupBoxSSB2.ResumeLayout(false);
            this.groupBoxSSB2.PerformLayout();
            this.groupBoxSSB1.ResumeLayout(false);
            this.groupBoxSSB1.PerformLayout();
            this.groupBoxZugnummer.ResumeLayout(false);
            this.groupBoxZugnummer.PerformLayout();
            this.groupBoxWeichenImFahrweg.ResumeLayout(false);
            this.groupBoxWeichenImFahrweg.PerformLayout();
            this.groupBoxOberleitungExist.ResumeLayout(false);
            this.groupBoxOberleitungExist.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
