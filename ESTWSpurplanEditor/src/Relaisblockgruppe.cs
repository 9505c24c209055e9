/*
 * Edits one relay block group (ESTWRootRelaisBlockgruppe) in a WinForms user control.
 * GetValuesFromObj copies the element's fields into text boxes, check boxes, radio buttons and
 * list boxes, and SetValuesToObj writes them back. The lists of hardware ports, signals,
 * track-clearance groups, permission groups, train-number groups, route groups and other blocks
 * are rebuilt from Form1.m_estwRoot on every load. Each entry has the form "[ID] Name", so an ID
 * can be found by prefix search and cut out again on saving. Init must supply the main form before
 * SetObjRef binds an element, because loading writes to m_frmForm1. Change handlers keep
 * ValueChanged, the Apply button, error icons, goto buttons and the visibility of dependent group
 * boxes in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESTWSpurplanEditor.Properties;

namespace ESTWSpurplanEditor
{
    public partial class Relaisblockgruppe : UserControl, IGuiChangeObj
    {
        /// <summary>
        /// Accepts only ASCII letters, digits and underscore. The * quantifier lets an empty string
        /// pass, so empty input is reported by the TextChanged handlers and not by
        /// ValidatingEditfelder.
        /// </summary>
        readonly System.Text.RegularExpressions.Regex m_ValidateInputs = new System.Text.RegularExpressions.Regex(@"^[0-9A-Za-z_]*$");
        /// <summary>
        /// Same rule as m_ValidateInputs, but without lower-case letters. It is used for the
        /// Stellbefehl box, which the designer sets to CharacterCasing.Upper.
        /// </summary>
        readonly System.Text.RegularExpressions.Regex m_ValidateInputsGr = new System.Text.RegularExpressions.Regex(@"^[0-9A-Z_]*$");
        /// <summary>
        /// The element under edit. It is null when nothing is bound, or when SetObjRef received an
        /// object of another type. Most change handlers dereference it without a check, so they
        /// depend on a bound element.
        /// </summary>
        private ESTWRootRelaisBlockgruppe m_objRef = null;
        /// <summary>
        /// Backing field of ValueChanged. It is true from the first edit until the next load or
        /// save.
        /// </summary>
        private bool m_bValueChanged = false;
        /// <summary>
        /// The main form, set by Init. Used for SelectTreeView, UpdateRelaisblockgruppen and the
        /// label that shows the edited type.
        /// </summary>
        private Form1 m_frmForm1 = null;
        /// <summary>
        /// True while this control runs m_frmForm1.UpdateRelaisblockgruppen. During that time
        /// CheckValueChanged returns false without showing its question.
        /// </summary>
        private bool m_bGuiUpdate = false;
        /// <summary>
        /// Index of the "[nicht vorhanden]" placeholder in the block track-clearance list. Each
        /// list is cleared before its placeholder is added, so every such index ends up 0. That is
        /// why a test for "&gt; 0" elsewhere means "a real entry is chosen".
        /// </summary>
        int m_nVhBlockGfmIndex = -1;
        /// <summary>
        /// Placeholder index of listBoxRueckblock. It is assigned only when that list is filled,
        /// which happens for an end field or a block with Erlaubnisfeld.
        /// </summary>
        int m_nVhRueckblockIndex = -1;
        /// <summary>
        /// Placeholder index of listBoxFahrstrassengruppe. It is filled under the same condition as
        /// the Rückblock list.
        /// </summary>
        int m_nVhFahrstrIndex = -1;
        /// <summary>
        /// Placeholder index of the single track-clearance list listBoxGleisfreimeldung.
        /// </summary>
        int m_nVhGfmIndex = -1;
        /// <summary>
        /// Placeholder index of the multi-select signal list. The selection falls back to it when
        /// no stored signal is found.
        /// </summary>
        int m_nVhSignalIndex = -1;
        /// <summary>
        /// Placeholder index of the train-number group list. SetValuesToObj compares the selection
        /// against it to store null.
        /// </summary>
        int m_nVhZugnummerngruppeIndex = -1;
        /// <summary>
        /// Set for the whole run of GetValuesFromObj. It stops
        /// checkBoxShowErlaubnisfeld_CheckedChanged from saving and reloading while the controls
        /// are being filled, which would call GetValuesFromObj again from inside itself.
        /// </summary>
        private bool m_bGetValuesIsRunning = false;

        public Relaisblockgruppe()
        {
            // Creates the designer controls. Several of them start with "Eingabewert fehlt" or
            // "Auswahl fehlt" error icons until a load or a handler clears them.
            InitializeComponent();
        }

        public void Init(Form1 frmForm1)
        {
            // Must run before SetObjRef binds an element. GetValuesFromObj writes to
            // m_frmForm1.labelEditObjectType, and the goto and Apply paths call into m_frmForm1.
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// Dirty flag for unsaved edits. Every control change handler sets it; GetValuesFromObj and
        /// SetValuesToObj clear it at their end.
        /// </summary>
        public bool ValueChanged
        {
            get { return m_bValueChanged; }
            set
            {
                m_bValueChanged = value;
                // The Apply button follows the flag exactly, so it can only be clicked while there
                // is something to save.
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

        /// <summary>
        /// Binds the control to the element chosen elsewhere and keeps the shared
        /// spurGruppenAnsicht view attached to this control and to the same element.
        /// </summary>
        public void SetObjRef(IIconSelection obj)
        {
            // Compared before m_objRef is overwritten. Passing the same element again does not
            // reload it, so edits not yet applied stay in the controls.
            bool bSelectedItemChanged = (m_objRef != obj);
            if (obj != null)
            {
                // The as cast yields null for an object of another type. GetValuesFromObj then
                // returns without touching the controls.
                m_objRef = obj as ESTWRootRelaisBlockgruppe;
                if (bSelectedItemChanged)
                {
                    GetValuesFromObj();
                    // Makes this control the parent of the track group view. Only happens when the
                    // selection really changed.
                    Program.m_mainForm.spurGruppenAnsicht.SetParent(this);
                }
            }
            else
            {
                // Null unbinds everything: the element reference, the view's parent and the view's
                // element are all cleared.
                m_objRef = null;
                Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
            }
        }

        /// <summary>
        /// Fills every control from m_objRef and recomputes error icons, goto buttons and group
        /// visibility. Does nothing when no element is bound. Order matters: each list is rebuilt
        /// before FindString looks up a stored ID. The source radio buttons are set before the
        /// visibility of the Rückblock and hardware port groups is derived from them.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                // Cleared again only at the end of the bound branch. The ShowErlaubnisfeld handler
                // stays inert for the whole load.
                m_bGetValuesIsRunning = true;

                int nIndex;
                // Assigning Text raises the TextChanged handlers, which set ValueChanged and check
                // uniqueness. The flag is reset at the end of this method.
                textBoxName.Text = m_objRef.Name;
                textBoxStellbefehl.Text = m_objRef.Stellbefehl;
                checkBoxAkkustischeVorRueckblockmeldung.Checked = m_objRef.AkkustischeVorRueckblockMeldung;
                checkBoxLinksVomGleis.Checked = m_objRef.IsLinksVomGleis;
                checkBoxShowErlaubnisfeld.Checked = m_objRef.ShowErlaubnisfeld;

                // The Vorblock source group belongs to start fields and the Rückblock source and
                // route group boxes to end fields. A block with Erlaubnisfeld shows all three.
                groupBoxVorblockenGfmInput.Visible = ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) || m_objRef.ShowErlaubnisfeld);
                groupBoxRueckblockenGfmInput.Visible = ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld) || m_objRef.ShowErlaubnisfeld);
                groupBoxFahrstrassengruppe.Visible = (m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld || m_objRef.ShowErlaubnisfeld);

                // The signal check, own drive permission and block track-clearance groups exist
                // only for a block with Erlaubnisfeld.
                groupBoxSignalgruppe.Visible = m_objRef.ShowErlaubnisfeld;
                groupBoxOwnDrivePermission.Visible = m_objRef.ShowErlaubnisfeld;
                groupBoxBlockGleisfreimeldungen.Visible = m_objRef.ShowErlaubnisfeld;


                checkBoxOberleitungExist.Checked = m_objRef.OberleitungExist;



                // A stored direction is honoured only when its Specified flag is set. Otherwise
                // both buttons are cleared and the error icon below marks the direction as
                // missing.
                if (m_objRef.OwnDrivePermissionSpecified && m_objRef.OwnDrivePermission == Erlaubnistyp.inRichtung1)
                {
                    // Checking one button inside groupBoxOwnDrivePermission unchecks its sibling,
                    // since both share that container.
                    radioButtonRichtung1.Checked = true;
                }
                else if (m_objRef.OwnDrivePermissionSpecified && m_objRef.OwnDrivePermission == Erlaubnistyp.inRichtung2)
                {
                    radioButtonRichtung2.Checked = true;
                }
                else
                {
                    radioButtonRichtung1.Checked = false;
                    radioButtonRichtung2.Checked = false;
                }
                // The error icon for the direction pair is always placed on radioButtonRichtung1,
                // whichever button is involved.
                if (!radioButtonRichtung1.Checked && !radioButtonRichtung2.Checked)
                {
                    errorProvider.SetError(radioButtonRichtung1, "Auswahl fehlt");
                }
                else
                {
                    errorProvider.SetError(radioButtonRichtung1, "");
                }

                //Hardware Port
                listBoxHWPort.Items.Clear();
                // The port list has no placeholder. Ports with a null or empty ID are skipped, so
                // list indexes need not match AllHWPorts indexes.
                int nMax = Form1.m_estwRoot.AllHWPorts.Length;
                for (int i = 0; i < nMax; i++)
                {
                    if (Form1.m_estwRoot.AllHWPorts[i].ID != null && Form1.m_estwRoot.AllHWPorts[i].ID != "")
                    {
                        listBoxHWPort.Items.Add("[" + Form1.m_estwRoot.AllHWPorts[i].ID + "] " + Form1.m_estwRoot.AllHWPorts[i].Name);
                    }
                }

                // FindString matches the start of an entry, ignoring case. The closing bracket in
                // the search text keeps one ID from matching a longer ID that begins with it:
                // "[P1]" does not match "[P10] Nord".
                if (m_objRef.HWPort != null && m_objRef.HWPort != "")
                {
                    nIndex = listBoxHWPort.FindString("[" + m_objRef.HWPort + "]");
                    // Without a placeholder, index 0 is a real port, so ">= 0" means found here.
                    if (nIndex >= 0)
                    {
                        listBoxHWPort.SelectedIndex = nIndex;
                        buttonHwPortGoto.Enabled = true;
                    }
                    else
                    {
                        buttonHwPortGoto.Enabled = false;
                    }
                }
                else
                {
                    // No stored port leaves the list without a selection and the goto button
                    // disabled.
                    buttonHwPortGoto.Enabled = false;
                }

                //EA Signal
                listBoxSignalgruppe.Items.Clear();
                // The placeholder is added first, so it sits at index 0 and stays above all signal
                // entries.
                m_nVhSignalIndex = listBoxSignalgruppe.Items.Add("[nicht vorhanden]");
                nMax = Form1.m_estwRoot.AllSignalgruppen.Length;
                for (int i = 0; i < nMax; i++)
                {
                    ESTWRootSignalgruppe signalgruppe = Form1.m_estwRoot.AllSignalgruppen[i];
                    // Only signal groups of the six types Hauptsignal, Hauptsperrsignal, HLSignal,
                    // KSsignal, Ersatzsignal and Vorsichtsignal with a non-empty ID are offered.
                    // Other types never appear in this list.
                    if (signalgruppe.ID != null && signalgruppe.ID != ""
                        && (signalgruppe.Type == ESTWRootSignalgruppeType.Hauptsignal || signalgruppe.Type == ESTWRootSignalgruppeType.Hauptsperrsignal
                          || signalgruppe.Type == ESTWRootSignalgruppeType.HLSignal || signalgruppe.Type == ESTWRootSignalgruppeType.KSsignal || signalgruppe.Type == ESTWRootSignalgruppeType.Ersatzsignal || signalgruppe.Type == ESTWRootSignalgruppeType.Vorsichtsignal))
                    {
                        listBoxSignalgruppe.Items.Add("[" + signalgruppe.ID + "] " + signalgruppe.Name);
                    }
                }


                // Restores a multi-selection. Each stored ID found at an index above 0 is added to
                // the selection; an ID not in the list selects the placeholder.
                if (m_objRef.EASignalHalt != null && m_objRef.EASignalHalt.Length > 0)
                {
                    nMax = m_objRef.EASignalHalt.Length;
                    for (int i = 0; i < nMax; i++)
                    {
                        nIndex = listBoxSignalgruppe.FindString("[" + m_objRef.EASignalHalt[i] + "]");
                        if (nIndex > 0)
                        {
                            listBoxSignalgruppe.SetSelected(nIndex, true);
                        }
                        else
                        {
                            listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                        }
                    }
                }
                else
                {
                    listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                }
                //Name
                if (textBoxName.Text.Length == 0)
                {
                    // The same three-way check as textBoxName_TextChanged: empty, not unique by
                    // IsUniqueName, or no error. It is repeated here because TextChanged does not
                    // fire when the loaded text equals what the box already shows.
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
                //Stellbefehl
                if (textBoxStellbefehl.Text.Length == 0)
                {
                    // The checks run in a fixed order: empty, then lower-case letters present,
                    // then uniqueness by IsUniqueStellbefehl. Only the first failing rule is
                    // shown.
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

                // A Specified flag of false shows as unchecked. SetValuesToObj turns an unchecked
                // box back into Specified false, so a stored false and an absent value are saved
                // the same way.
                if (m_objRef.ZNEinfahrtSpecified)
                {
                    checkBoxEinfahrt.Checked = m_objRef.ZNEinfahrt;
                }
                else
                {
                    checkBoxEinfahrt.Checked = false;
                }

                if (m_objRef.ZNAusfahrtSpecified)
                {
                    checkBoxAusfahrt.Checked = m_objRef.ZNAusfahrt;
                }
                else
                {
                    checkBoxAusfahrt.Checked = false;
                }

                if (m_objRef.ZNGegenGleisSpecified)
                {
                    checkBoxGegengleis.Checked = m_objRef.ZNGegenGleis;
                }
                else
                {
                    checkBoxGegengleis.Checked = false;
                }

                // Both track-clearance lists are built from the same groups, each with its own
                // placeholder at index 0. The block list is multi-select, the other single-select.
                listBoxBlockGleisfreimeldungen.Items.Clear();
                listBoxGleisfreimeldung.Items.Clear();
                m_nVhBlockGfmIndex = listBoxBlockGleisfreimeldungen.Items.Add("[nicht vorhanden]");
                m_nVhGfmIndex = listBoxGleisfreimeldung.Items.Add("[nicht vorhanden]");
                nMax = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int i = 0; i < nMax; i++)
                {
                    ESTWRootGleisfreimeldegruppe gleisfreimeldegruppe = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                    if (gleisfreimeldegruppe.ID != null && gleisfreimeldegruppe.ID != "")
                    {
                        listBoxBlockGleisfreimeldungen.Items.Add("[" + gleisfreimeldegruppe.ID + "] " + gleisfreimeldegruppe.Name);
                        listBoxGleisfreimeldung.Items.Add("[" + gleisfreimeldegruppe.ID + "] " + gleisfreimeldegruppe.Name);
                    }
                }

                // Same scheme as the signal list. Found IDs are added to the selection, and a
                // missing ID selects the placeholder.
                if (m_objRef.BlockGleisfreimeldungen != null && m_objRef.BlockGleisfreimeldungen.Length > 0)
                {
                    nMax = m_objRef.BlockGleisfreimeldungen.Length;
                    for (int i = 0; i < nMax; i++)
                    {
                        nIndex = listBoxBlockGleisfreimeldungen.FindString("[" + m_objRef.BlockGleisfreimeldungen[i] + "]");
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
                    listBoxBlockGleisfreimeldungen.SelectedIndex = m_nVhBlockGfmIndex;
                }

                // A found group selects its entry and enables the jump button. An unknown or empty
                // ID falls back to the placeholder, which has no target to jump to.
                if (m_objRef.Gleisfreimeldung != null && m_objRef.Gleisfreimeldung != "")
                {
                    nIndex = listBoxGleisfreimeldung.FindString("[" + m_objRef.Gleisfreimeldung + "]");
                    if (nIndex > 0)
                    {
                        listBoxGleisfreimeldung.SelectedIndex = nIndex;
                        buttonGoto3.Enabled = true;
                    }
                    else
                    {
                        listBoxGleisfreimeldung.SelectedIndex = m_nVhGfmIndex;
                        buttonGoto3.Enabled = false;
                    }
                }
                else
                {
                    listBoxGleisfreimeldung.SelectedIndex = m_nVhGfmIndex;
                    buttonGoto3.Enabled = false;
                }

                // BlockZustandsSpiegelung
                listBoxBoxBlockZustandsSpiegelung.Items.Clear();
                // The placeholder index is kept in a local, because it is used only inside this
                // method.
                int nVhErlaubnisIndex = listBoxBoxBlockZustandsSpiegelung.Items.Add("[nicht vorhanden]");
                nMax = Form1.m_estwRoot.AllErlaubnisgruppen.Length;
                for (int i = 0; i < nMax; i++)
                {
                    ESTWRootErlaubnisgruppe erlaubnisGruppe = Form1.m_estwRoot.AllErlaubnisgruppen[i];
                    if (erlaubnisGruppe.ID != null && erlaubnisGruppe.ID != "")
                    {
                        listBoxBoxBlockZustandsSpiegelung.Items.Add("[" + erlaubnisGruppe.ID + "] " + erlaubnisGruppe.Name);
                    }
                }
                if (m_objRef.BlockZustandsSpiegelung != null && m_objRef.BlockZustandsSpiegelung != "")
                {
                    nIndex = listBoxBoxBlockZustandsSpiegelung.FindString("[" + m_objRef.BlockZustandsSpiegelung + "]");
                    // Index 0 is the placeholder, so the goto button stays disabled because there
                    // is no element to jump to.
                    if (nIndex == 0)
                    {
                        listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nIndex;
                        buttonGoto2.Enabled = false;
                    }
                    else if (nIndex > 0)
                    {
                        listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nIndex;
                        buttonGoto2.Enabled = true;
                    }
                    else
                    {
                        listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nVhErlaubnisIndex;
                        buttonGoto2.Enabled = false;
                    }
                }
                else
                {
                    listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nVhErlaubnisIndex;
                    buttonGoto2.Enabled = false;
                }

                //Zugnummerngruppe
                listBoxZugnummerngruppe.Items.Clear();
                // The train-number group list gets its placeholder at index 0 before the groups
                // with a non-empty ID are appended.
                m_nVhZugnummerngruppeIndex = listBoxZugnummerngruppe.Items.Add("[nicht vorhanden]");
                nMax = Form1.m_estwRoot.AllZNGruppen.Length;
                for (int i = 0; i < nMax; i++)
                {
                    ESTWRootZNGruppe signalgruppe = Form1.m_estwRoot.AllZNGruppen[i];
                    if (signalgruppe.ID != null && signalgruppe.ID != "")
                    {
                        listBoxZugnummerngruppe.Items.Add("[" + signalgruppe.ID + "] " + signalgruppe.Name);
                    }
                }

                // No null check here. A null Zugnummer builds the search text "[]", which no entry
                // with a non-empty ID starts with, so the placeholder is chosen.
                nIndex = listBoxZugnummerngruppe.FindString("[" + m_objRef.Zugnummer + "]");
                if (nIndex > 0)
                {
                    listBoxZugnummerngruppe.SelectedIndex = nIndex;
                    buttonZugnummerngruppe.Enabled = true;
                }
                else
                {
                    listBoxZugnummerngruppe.SelectedIndex = m_nVhZugnummerngruppeIndex;
                    buttonZugnummerngruppe.Enabled = false;
                }

                //BlockGuppe anzeigen
                if (checkBoxShowErlaubnisfeld.Checked && (radioButtonVbAuswahlGleisfreimeldung.Checked == true || radioButtonRbAuswahlGleisfreimeldung.Checked == true))
                {
                    // The permission group list is shown only with Erlaubnisfeld and a
                    // track-clearance source on either side. The source buttons' CheckedChanged
                    // handlers apply the same rule again when those buttons change further below.
                    groupBoxBlockZustandsSpiegelung.Visible = true;
                }
                else
                {
                    groupBoxBlockZustandsSpiegelung.Visible = false;
                }
                // A missing permission group selection counts as an error only while the list is
                // relevant, meaning Erlaubnisfeld is set and a track-clearance source is chosen.
                if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex < 0)
                {
                    if (checkBoxShowErlaubnisfeld.Checked && (radioButtonVbAuswahlGleisfreimeldung.Checked == true || radioButtonRbAuswahlGleisfreimeldung.Checked == true))
                    {
                        errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "Auswahl fehlt");
                    }
                    else
                    {
                        errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "");
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "");
                }

                // Both lists are emptied for every element but filled only for end fields or
                // blocks with Erlaubnisfeld. Otherwise they stay empty with SelectedIndex -1, and
                // SetValuesToObj then stores null for ZugstrGrp and Rueckblock.
                listBoxRueckblock.Items.Clear();
                listBoxFahrstrassengruppe.Items.Clear();
                // The source buttons are cleared for every element, so an element that sets none
                // of them below does not keep those of the element shown before.
                radioButtonRbAuswahlGleisfreimeldung.Checked = false;
                radioButtonRbAuswahlCOMSchnittstelle.Checked = false;
                radioButtonVbAuswahlGleisfreimeldung.Checked = false;
                radioButtonVbAuswahlCOMSchnittstelle.Checked = false;
                if (m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld || m_objRef.ShowErlaubnisfeld)
                {
                    // Placeholders first, so both lists keep the rule that index 0 means "no
                    // element".
                    m_nVhRueckblockIndex = listBoxRueckblock.Items.Add("[nicht vorhanden]");
                    m_nVhFahrstrIndex = listBoxFahrstrassengruppe.Items.Add("[nicht vorhanden]");
                    int nMax2 = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                    int nMax3;
                    for (int i = 0; i < nMax2; i++)
                    {
                        ESTWRootFahrstrassengruppe fahrStrGruppe = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        // A route group of type Stellwerksuebergang goes only into the Rückblock
                        // list, and a Zugstrasse only into the route group list. Other types go
                        // into neither.
                        if (fahrStrGruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                        {
                            listBoxRueckblock.Items.Add("[" + fahrStrGruppe.ID + "] " + fahrStrGruppe.Name);
                        }
                        if (fahrStrGruppe.Type == ESTWRootFahrstrassengruppeType.Zugstrasse)
                        {
                            listBoxFahrstrassengruppe.Items.Add("[" + fahrStrGruppe.ID + "] " + fahrStrGruppe.Name);
                        }
                    }
                    // Relay blocks are appended after the route groups as further Rückblock
                    // targets: start fields and any block with Erlaubnisfeld, which can include
                    // the element being edited.
                    nMax3 = Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
                    for (int i = 0; i < nMax3; i++)
                    {
                        ESTWRootRelaisBlockgruppe block = Form1.m_estwRoot.AllRelaisBlockgruppen[i];
                        if ((block.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld) || block.ShowErlaubnisfeld)
                        {
                            listBoxRueckblock.Items.Add("[" + block.ID + "] " + block.Name);
                        }
                    }

                    // Same lookup as for the track-clearance list. A hit above the placeholder
                    // enables the jump button; anything else selects the placeholder.
                    if (m_objRef.Rueckblock != null && m_objRef.Rueckblock != "")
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

                    // Stored route group restored the same way. Only Zugstrasse groups are listed,
                    // so a stored group of another type ends on the placeholder.
                    if (m_objRef.ZugstrGrp != null && m_objRef.ZugstrGrp != "")
                    {
                        nIndex = listBoxFahrstrassengruppe.FindString("[" + m_objRef.ZugstrGrp + "]");
                        if (nIndex > 0)
                        {
                            listBoxFahrstrassengruppe.SelectedIndex = nIndex;
                            buttonGoto.Enabled = true;
                        }
                        else
                        {
                            listBoxFahrstrassengruppe.SelectedIndex = m_nVhFahrstrIndex;
                            buttonGoto.Enabled = false;
                        }
                    }
                    else
                    {
                        listBoxFahrstrassengruppe.SelectedIndex = m_nVhFahrstrIndex;
                        buttonGoto.Enabled = false;
                    }

                    // The buttons are set only from a stored source. Without one, both stay
                    // cleared from the reset above, and SetValuesToObj then leaves the stored
                    // source untouched.
                    if (m_objRef.GfmRueckblockQuelleCOMSpecified)
                    {
                        // The pair is set as complements: COM true checks the COM button, false
                        // checks the track-clearance button.
                        radioButtonRbAuswahlGleisfreimeldung.Checked = !m_objRef.GfmRueckblockQuelleCOM;
                        radioButtonRbAuswahlCOMSchnittstelle.Checked = m_objRef.GfmRueckblockQuelleCOM;
                    }
                }

                // The Vorblock side is relevant for start fields and for blocks with
                // Erlaubnisfeld. Its buttons are restored under the same Specified rule.
                if (m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || m_objRef.ShowErlaubnisfeld)
                {
                    if (m_objRef.GfmVorblockQuelleCOMSpecified)
                    {
                        radioButtonVbAuswahlGleisfreimeldung.Checked = !m_objRef.GfmVorblockQuelleCOM;
                        radioButtonVbAuswahlCOMSchnittstelle.Checked = m_objRef.GfmVorblockQuelleCOM;
                    }
                }

                // The Rückblock target list matters only when the Rückblock side is relevant and
                // takes its information from the track-clearance list. With the COM source it is
                // hidden.
                if (((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld || checkBoxShowErlaubnisfeld.Checked) && radioButtonRbAuswahlGleisfreimeldung.Checked == true))
                {
                    groupBoxRueckblock.Visible = true;
                }
                else
                {
                    groupBoxRueckblock.Visible = false;
                }

                //Hardware Port
                if (((radioButtonRbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld || checkBoxShowErlaubnisfeld.Checked)))
                    || (radioButtonVbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || checkBoxShowErlaubnisfeld.Checked)))
                {
                    // The port list is shown when at least one relevant side takes its information
                    // from the COM interface. For example, a start field whose stored Vorblock
                    // source is COM shows it.
                    groupBoxHWPort.Visible = true;
                }
                else
                {
                    groupBoxHWPort.Visible = false;
                }

                // Hands the loaded element to the track group view, which shows and edits its
                // Einbaurichtung.
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
                // Shows the element type in the main form's header, with any underscores in the
                // enum name turned into spaces.
                m_frmForm1.labelEditObjectType.Text = "Spurgruppe " + m_objRef.Type.ToString().Replace('_', ' ');
                // Assigning the controls above raised change handlers that set ValueChanged.
                // Resetting it here leaves a freshly loaded element clean and the Apply button
                // disabled.
                ValueChanged = false;
                m_bGetValuesIsRunning = false;
            }
        }

        /// <summary>
        /// Asks whether pending edits should be applied and returns true only for Yes. It does not
        /// save, so the caller decides whether to call SetValuesToObj. No dialog appears when
        /// nothing changed or while this control's own refresh of the main form runs.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bRetValue = false;
            if (ValueChanged)
            {
                if (!m_bGuiUpdate)
                {
                    if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bRetValue = true;
                    }
                }
            }
            return bRetValue;
        }

        /// <summary>
        /// Copies the controls into m_objRef. List entries are turned back into IDs by cutting a
        /// fixed number of characters after the opening bracket, so each field expects IDs of that
        /// length. With bGuiUpdate the main form's relay block view is refreshed as well.
        /// ValueChanged is cleared even when no element is bound.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // Marks the whole project as modified before any field is written.
                Form1.EstwChanged = true;

                m_objRef.OberleitungExist = checkBoxOberleitungExist.Checked;

                // The port list has no placeholder, so any selection, index 0 included, stores a
                // port. No selection stores null.
                if (listBoxHWPort.SelectedIndex >= 0)
                {
                    string strRueckFrst = listBoxHWPort.SelectedItem.ToString();
                    // Takes the six characters after the bracket: "[ABC123] Port A" gives
                    // "ABC123".
                    m_objRef.HWPort = strRueckFrst.Substring(1, 6);
                }
                else
                {
                    m_objRef.HWPort = null;
                }

                // With neither button checked, OwnDrivePermission and its Specified flag keep
                // their previous values. The two ifs cannot both apply, because the buttons share
                // a container.
                if (radioButtonRichtung1.Checked)
                {
                    m_objRef.OwnDrivePermissionSpecified = true;
                    m_objRef.OwnDrivePermission = Erlaubnistyp.inRichtung1;
                }
                if (radioButtonRichtung2.Checked)
                {
                    m_objRef.OwnDrivePermissionSpecified = true;
                    m_objRef.OwnDrivePermission = Erlaubnistyp.inRichtung2;
                }

                // "> 0" skips the placeholder at index 0, which stores null. A real entry stores
                // the six characters after the bracket.
                if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex > 0)
                {
                    string strRueckFrst = listBoxBoxBlockZustandsSpiegelung.SelectedItem.ToString();
                    m_objRef.BlockZustandsSpiegelung = strRueckFrst.Substring(1, 6);
                }
                else
                {
                    m_objRef.BlockZustandsSpiegelung = null;
                }


                // Removing Items[0] from the selected collection takes the placeholder out before
                // IDs are read. Each remaining entry gives four characters after the bracket:
                // "[S012] Nord" gives "S012". With only the placeholder selected, the stored array
                // comes out empty.
                if (listBoxSignalgruppe.SelectedItems != null && listBoxSignalgruppe.SelectedItems.Count > 0)
                {
                    ListBox.SelectedObjectCollection itemCol = listBoxSignalgruppe.SelectedItems;
                    itemCol.Remove(listBoxSignalgruppe.Items[0]);
                    string[] liste = new string[itemCol.Count];
                    int nMax = itemCol.Count;
                    for (int i = 0; i < nMax; i++)
                    {
                        liste[i] = ((string)itemCol[i]).Substring(1, 4);
                    }
                    if (liste.Length == 1 && liste[0] == null)
                    {
                        m_objRef.EASignalHalt = null;
                    }
                    else
                    {
                        m_objRef.EASignalHalt = liste;
                    }
                }
                else
                {
                    m_objRef.EASignalHalt = null;
                }


                // An unchecked box clears only the Specified flag. The value itself stays, but is
                // treated as absent.
                if (checkBoxEinfahrt.Checked)
                {
                    m_objRef.ZNEinfahrtSpecified = true;
                    m_objRef.ZNEinfahrt = true;
                }
                else
                {
                    m_objRef.ZNEinfahrtSpecified = false;
                }
                if (checkBoxAusfahrt.Checked)
                {
                    m_objRef.ZNAusfahrtSpecified = true;
                    m_objRef.ZNAusfahrt = true;
                }
                else
                {
                    m_objRef.ZNAusfahrtSpecified = false;
                }
                if (checkBoxGegengleis.Checked)
                {
                    m_objRef.ZNGegenGleisSpecified = true;
                    m_objRef.ZNGegenGleis = true;
                }
                else
                {
                    m_objRef.ZNGegenGleisSpecified = false;
                }
                // Name and the plain check-box fields are copied as they are. Their validity was
                // already checked by the change handlers and is not enforced here.
                m_objRef.Name = textBoxName.Text;
                m_objRef.AkkustischeVorRueckblockMeldung = checkBoxAkkustischeVorRueckblockmeldung.Checked;
                m_objRef.ShowErlaubnisfeld = checkBoxShowErlaubnisfeld.Checked;

                m_objRef.IsLinksVomGleis = checkBoxLinksVomGleis.Checked;
                // An element without an ID receives one from CreateRelaisblockId the first time it
                // is saved. An existing ID is never replaced here.
                if (m_objRef.ID == null)
                {
                    m_objRef.ID = m_objRef.CreateRelaisblockId();
                }

                m_objRef.Stellbefehl = textBoxStellbefehl.Text;
                // The Rg flags and ZugStart are forced to false on every save, whatever the
                // element held.
                m_objRef.RgStart = false;
                m_objRef.RgZiel = false;

                m_objRef.ZugStart = false;
                // ZugZiel is true exactly for start fields and for blocks with Erlaubnisfeld, the
                // same condition that shows the Vorblock source group.
                m_objRef.ZugZiel = (m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || m_objRef.ShowErlaubnisfeld);

                // Same placeholder removal and four-character cut as for the signal list.
                if (listBoxBlockGleisfreimeldungen.SelectedItems != null && listBoxBlockGleisfreimeldungen.SelectedItems.Count > 0)
                {
                    ListBox.SelectedObjectCollection itemCol = listBoxBlockGleisfreimeldungen.SelectedItems;
                    itemCol.Remove(listBoxBlockGleisfreimeldungen.Items[0]);
                    string[] liste = new string[itemCol.Count];
                    int nMax = itemCol.Count;
                    for (int i = 0; i < nMax; i++)
                    {
                        liste[i] = ((string)itemCol[i]).Substring(1, 4);
                    }
                    if (liste.Length == 1 && liste[0] == null)
                    {
                        m_objRef.BlockGleisfreimeldungen = null;
                    }
                    else
                    {
                        m_objRef.BlockGleisfreimeldungen = liste;
                    }
                }
                else
                {
                    m_objRef.BlockGleisfreimeldungen = null;
                }

                // An empty list or the placeholder stores null. A route group entry stores four
                // characters after the bracket.
                if (listBoxFahrstrassengruppe.SelectedIndex > 0)
                {
                    string strRueckFrst = listBoxFahrstrassengruppe.SelectedItem.ToString();
                    m_objRef.ZugstrGrp = strRueckFrst.Substring(1, 4);
                }
                else
                {
                    m_objRef.ZugstrGrp = null;
                }
                // The single track-clearance group is stored as four characters after the bracket,
                // or null for the placeholder or no selection.
                if (listBoxGleisfreimeldung.SelectedIndex > 0)
                {
                    string strRueckFrst = listBoxGleisfreimeldung.SelectedItem.ToString();
                    m_objRef.Gleisfreimeldung = strRueckFrst.Substring(1, 4);
                }
                else
                {
                    m_objRef.Gleisfreimeldung = null;
                }
                // Train-number group IDs are cut to five characters. The placeholder and the
                // unselected state (-1) both store null.
                if (listBoxZugnummerngruppe.SelectedIndex != m_nVhZugnummerngruppeIndex)
                {
                    if (listBoxZugnummerngruppe.SelectedIndex > 0)
                    {
                        string strRueckFrst = listBoxZugnummerngruppe.SelectedItem.ToString();
                        m_objRef.Zugnummer = strRueckFrst.Substring(1, 5);
                    }
                    else
                    {
                        m_objRef.Zugnummer = null;
                    }
                }
                else
                {
                    m_objRef.Zugnummer = null;
                }
                // Rückblock entries come from two sources with IDs of different lengths, so the
                // prefix decides the cut: "[F" four, "[ST" five, "[BLG" six characters. For
                // example, "[ST012] Süd" gives "ST012". An entry with any other prefix leaves
                // Rueckblock unchanged.
                if (listBoxRueckblock.SelectedIndex > 0)
                {
                    string strRueckFrst = listBoxRueckblock.SelectedItem.ToString();
                    if (strRueckFrst.StartsWith("[F"))
                    {
                        m_objRef.Rueckblock = strRueckFrst.Substring(1, 4);
                    }
                    else if (strRueckFrst.StartsWith("[ST"))
                    {
                        m_objRef.Rueckblock = strRueckFrst.Substring(1, 5);
                    }
                    else if (strRueckFrst.StartsWith("[BLG"))
                    {
                        m_objRef.Rueckblock = strRueckFrst.Substring(1, 6);
                    }
                }
                else
                {
                    m_objRef.Rueckblock = null;
                }

                // Sources are written only when one button of a pair is checked. With both
                // cleared, the stored source and its Specified flag stay as they were.
                if (radioButtonVbAuswahlGleisfreimeldung.Checked == true)
                {
                    m_objRef.GfmVorblockQuelleCOMSpecified = true;
                    m_objRef.GfmVorblockQuelleCOM = false;
                }
                if (radioButtonVbAuswahlCOMSchnittstelle.Checked == true)
                {
                    m_objRef.GfmVorblockQuelleCOMSpecified = true;
                    m_objRef.GfmVorblockQuelleCOM = true;
                }

                if (radioButtonRbAuswahlGleisfreimeldung.Checked == true)
                {
                    m_objRef.GfmRueckblockQuelleCOMSpecified = true;
                    m_objRef.GfmRueckblockQuelleCOM = false;
                }
                if (radioButtonRbAuswahlCOMSchnittstelle.Checked == true)
                {
                    m_objRef.GfmRueckblockQuelleCOMSpecified = true;
                    m_objRef.GfmRueckblockQuelleCOM = true;
                }

                // The installation direction comes from the icon currently chosen in the shared
                // track group view, not from a control of this form.
                m_objRef.Einbaurichtung = Program.m_mainForm.spurGruppenAnsicht.CurrentIcon;
                if (bGuiUpdate)
                {
                    // The guard keeps CheckValueChanged from asking while the main form rebuilds
                    // its relay block entries.
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateRelaisblockgruppen();
                    m_bGuiUpdate = false;
                }
                // A duplicate ID is reported on the name box. This replaces any name message set
                // earlier.
                if (m_objRef != null && m_objRef.IsUniqueID() == false)
                {
                    errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
                }
            }
            // Runs for a bound element and also when none is bound, so the Apply button is
            // disabled afterwards in both cases.
            ValueChanged = false;
        }

        /// <summary>
        /// The plain check boxes only mark the form as changed; their values are read in
        /// SetValuesToObj.
        /// </summary>
        private void checkBoxAkkustischeVorRueckblockmeldung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Runs on every keystroke and when GetValuesFromObj assigns the text. It dereferences
        /// m_objRef for the uniqueness check, so an element must be bound.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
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
        }

        /// <summary>
        /// Same pattern as the name handler, plus the upper-case rule between the empty check and
        /// the uniqueness check.
        /// </summary>
        private void textBoxStellbefehl_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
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
        }

        /// <summary>
        /// Saves without the built-in refresh, then refreshes the main form's relay block view
        /// itself. m_bGuiUpdate keeps CheckValueChanged silent while that refresh runs.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateRelaisblockgruppen();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Discards edits by reloading every control from the element. That also clears
        /// ValueChanged before the main form view is refreshed.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateRelaisblockgruppen();
            m_bGuiUpdate = false;
        }

        private void linkLabelName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a modeless help window for this editor type and the topic key "Name", with
            // this control as owner.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "Name");
            dialogHelpDlg.Show(this);
        }



        private void linkLabelStellbefehl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Modeless help for the Stellbefehl topic of this editor type.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "Stellbefehl");
            dialogHelpDlg.Show(this);
        }

        private void linkLabelAkkustischeVorRueckblockmeldung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Modeless help for the acoustic Vorblock/Rückblock message topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "AkkustischerVorRueckblock");
            dialogHelpDlg.Show(this);
        }

        /// <summary>
        /// Validating handler of textBoxName. A failed match shows a message and sets e.Cancel,
        /// which keeps focus in the box until the text is corrected. Empty text passes.
        /// </summary>
        private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateInputs.IsMatch(((System.Windows.Forms.Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Validating handler of textBoxStellbefehl. It follows the same flow as
        /// ValidatingEditfelder, but only upper-case letters, digits and underscore are allowed.
        /// </summary>
        private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateInputsGr.IsMatch(((System.Windows.Forms.Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        private void checkBoxEinfahrt_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the edit; the ZN flags are written only on save.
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
            // Help for the train-number print text topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "ZNDrucktext");
            dialogHelpDlg.Show(this);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the single track-clearance group topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "Gleisfreimeldung");
            dialogHelpDlg.Show(this);
        }
        private void linkLabelBlockGleisfreimeldungen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the block track-clearance groups topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "BlockGleisfreimeldungen");
            dialogHelpDlg.Show(this);
        }

        private void linkLabelRueckblock_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the Rückblock target topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "Rueckblock");
            dialogHelpDlg.Show(this);
        }

        /// <summary>
        /// Any selection, including the placeholder at index 0, clears the error and enables the
        /// goto button. Only an empty selection (-1) shows the error.
        /// </summary>
        private void listBoxGleisfreimeldung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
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

        /// <summary>
        /// Keeps the placeholder exclusive in the multi-select list. The placeholder sits at index
        /// 0, so when it is selected it is the first selected item. Together with real entries, the
        /// selection is reset to the placeholder alone, so the placeholder must be deselected
        /// before real entries can be picked.
        /// </summary>
        private void listBoxBlockGleisfreimeldungen_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            ListBox.SelectedObjectCollection objCol = listBoxBlockGleisfreimeldungen.SelectedItems;
            if (objCol != null && objCol.Count > 1 && (string)objCol[0] == "[nicht vorhanden]")
            {
                // Clearing and reselecting raises this handler again. On that pass only one item
                // is selected, so no further reset happens.
                listBoxBlockGleisfreimeldungen.SelectedItems.Clear();
                listBoxBlockGleisfreimeldungen.SelectedIndex = m_nVhBlockGfmIndex;
            }

            if (listBoxBlockGleisfreimeldungen.SelectedItems != null && listBoxBlockGleisfreimeldungen.SelectedItems.Count > 0)
            {
                errorProvider.SetError(listBoxBlockGleisfreimeldungen, "");
            }
            else
            {
                errorProvider.SetError(listBoxBlockGleisfreimeldungen, "Auswahl fehlt");
            }
        }
        /// <summary>
        /// Any selection clears the error, but only a real entry above the placeholder enables the
        /// goto button.
        /// </summary>
        private void listBoxRueckblock_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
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

        private void buttonGoto3_Click(object sender, EventArgs e)
        {
            // Cuts the ID between the brackets whatever its length. For "[AB12] Nord" the bracket
            // is at 5, so Substring(1, 4) gives "AB12", and the main form selects that element in
            // its tree.
            String strIdString = listBoxGleisfreimeldung.SelectedItem.ToString();
            int nFoundBracket = strIdString.IndexOf("]");
            m_frmForm1.SelectTreeView(strIdString.Substring(1, nFoundBracket - 1));
        }

        private void buttonRueckblock_Click(object sender, EventArgs e)
        {
            // Same bracket cut for the Rückblock target, which may be a route group or a relay
            // block.
            String strIdString = listBoxRueckblock.SelectedItem.ToString();
            int nFoundBracket = strIdString.IndexOf("]");
            m_frmForm1.SelectTreeView(strIdString.Substring(1, nFoundBracket - 1));
        }

        private void buttonGoto3_EnabledChanged(object sender, EventArgs e)
        {
            // Swaps between the normal and greyed arrow image, so the state is also visible on the
            // image-only button.
            if (buttonGoto3.Enabled == true)
            {
                buttonGoto3.BackgroundImage = Resources.GoLtrHS;
            }
            else
            {
                buttonGoto3.BackgroundImage = Resources.GoLtrHSDiabled;
            }
        }

        private void buttonRueckblock_EnabledChanged(object sender, EventArgs e)
        {
            // Same image swap for the Rückblock goto button.
            if (buttonRueckblock.Enabled == true)
            {
                buttonRueckblock.BackgroundImage = Resources.GoLtrHS;
            }
            else
            {
                buttonRueckblock.BackgroundImage = Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Same rule as the single track-clearance list: any selection enables the goto button, and
        /// no selection shows the error.
        /// </summary>
        private void listBoxFahrstrassengruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxFahrstrassengruppe.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxFahrstrassengruppe, "");
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxFahrstrassengruppe, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // Jumps to the selected route group using the bracket cut.
            String strIdString = listBoxFahrstrassengruppe.SelectedItem.ToString();
            int nFoundBracket = strIdString.IndexOf("]");
            m_frmForm1.SelectTreeView(strIdString.Substring(1, nFoundBracket - 1));
        }

        private void buttonGoto_EnabledChanged(object sender, EventArgs e)
        {
            // Image swap for the route group goto button.
            if (buttonGoto.Enabled == true)
            {
                buttonGoto.BackgroundImage = Resources.GoLtrHS;
            }
            else
            {
                buttonGoto.BackgroundImage = Resources.GoLtrHSDiabled;
            }
        }

        private void linkLabelFahrstrassengruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the route group topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "FahrstrGrp");
            dialogHelpDlg.Show(this);
        }

        private void linkLabelGfmVbAuswahl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both source pairs share the help topic "GfmInfoQuelle".
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "GfmInfoQuelle");
            dialogHelpDlg.Show(this);
        }

        private void linkLabelGfmRbAuswahl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same topic as the Vorblock source link.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "GfmInfoQuelle");
            dialogHelpDlg.Show(this);
        }

        /// <summary>
        /// Clears the error icons of both Vorblock buttons. It then recomputes the permission group
        /// and port group visibility from all four source buttons. It runs for the button being
        /// unchecked as well as the one being checked, so it also runs during loading.
        /// </summary>
        private void radioButtonVbAuswahlGleisfreimeldung_CheckedChanged(object sender, EventArgs e)
        {
            errorProvider.SetError(radioButtonVbAuswahlGleisfreimeldung, "");
            errorProvider.SetError(radioButtonVbAuswahlCOMSchnittstelle, "");
            ValueChanged = true;

            if (checkBoxShowErlaubnisfeld.Checked && (radioButtonVbAuswahlGleisfreimeldung.Checked == true || radioButtonRbAuswahlGleisfreimeldung.Checked == true))
            {
                groupBoxBlockZustandsSpiegelung.Visible = true;
            }
            else
            {
                groupBoxBlockZustandsSpiegelung.Visible = false;
            }
            // The port group appears when a relevant side uses COM: the Rückblock side for end
            // fields, the Vorblock side for start fields, and both sides when the Erlaubnisfeld
            // box is checked.
            if (((radioButtonRbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld || checkBoxShowErlaubnisfeld.Checked)))
                || ((radioButtonVbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || checkBoxShowErlaubnisfeld.Checked))))
            {
                groupBoxHWPort.Visible = true;
            }
            else
            {
                groupBoxHWPort.Visible = false;
            }
        }

        /// <summary>
        /// Counterpart for the Vorblock COM button, with the same rules as
        /// radioButtonVbAuswahlGleisfreimeldung_CheckedChanged.
        /// </summary>
        private void radioButtonVbAuswahlCOMSchnittstelle_CheckedChanged(object sender, EventArgs e)
        {
            errorProvider.SetError(radioButtonVbAuswahlGleisfreimeldung, "");
            errorProvider.SetError(radioButtonVbAuswahlCOMSchnittstelle, "");
            ValueChanged = true;

            if (checkBoxShowErlaubnisfeld.Checked && (radioButtonVbAuswahlGleisfreimeldung.Checked == true || radioButtonRbAuswahlGleisfreimeldung.Checked == true))
            {
                groupBoxBlockZustandsSpiegelung.Visible = true;
            }
            else
            {
                groupBoxBlockZustandsSpiegelung.Visible = false;
            }
            if (((radioButtonRbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld || checkBoxShowErlaubnisfeld.Checked)))
                || ((radioButtonVbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || checkBoxShowErlaubnisfeld.Checked))))
            {
                groupBoxHWPort.Visible = true;
            }
            else
            {
                groupBoxHWPort.Visible = false;
            }
        }

        /// <summary>
        /// Besides the shared rules, this decides the Rückblock group. It is shown for an end field
        /// using the track-clearance source, or whenever the Erlaubnisfeld box is checked.
        /// </summary>
        private void radioButtonRbAuswahlGleisfreimeldung_CheckedChanged(object sender, EventArgs e)
        {
            errorProvider.SetError(radioButtonRbAuswahlGleisfreimeldung, "");
            errorProvider.SetError(radioButtonRbAuswahlCOMSchnittstelle, "");
            ValueChanged = true;

            if (checkBoxShowErlaubnisfeld.Checked && (radioButtonVbAuswahlGleisfreimeldung.Checked == true || radioButtonRbAuswahlGleisfreimeldung.Checked == true))
            {
                groupBoxBlockZustandsSpiegelung.Visible = true;
            }
            else
            {
                groupBoxBlockZustandsSpiegelung.Visible = false;
            }
            // The Erlaubnisfeld box alone is enough to show the Rückblock list here, whatever
            // source is chosen.
            if ((((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld) && radioButtonRbAuswahlGleisfreimeldung.Checked) || checkBoxShowErlaubnisfeld.Checked))
            {
                groupBoxRueckblock.Visible = true;
            }
            else
            {
                groupBoxRueckblock.Visible = false;
            }
            if (((radioButtonRbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld || checkBoxShowErlaubnisfeld.Checked)))
                || ((radioButtonVbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || checkBoxShowErlaubnisfeld.Checked))))
            {
                groupBoxHWPort.Visible = true;
            }
            else
            {
                groupBoxHWPort.Visible = false;
            }
        }
        /// <summary>
        /// Counterpart for the Rückblock COM button. Here the Rückblock group test reads the
        /// element's stored ShowErlaubnisfeld instead of the check box.
        /// </summary>
        private void radioButtonRbAuswahlCOMSchnittstelle_CheckedChanged(object sender, EventArgs e)
        {
            errorProvider.SetError(radioButtonRbAuswahlGleisfreimeldung, "");
            errorProvider.SetError(radioButtonRbAuswahlCOMSchnittstelle, "");
            ValueChanged = true;

            if (checkBoxShowErlaubnisfeld.Checked && (radioButtonVbAuswahlGleisfreimeldung.Checked == true || radioButtonRbAuswahlGleisfreimeldung.Checked == true))
            {
                groupBoxBlockZustandsSpiegelung.Visible = true;
            }
            else
            {
                groupBoxBlockZustandsSpiegelung.Visible = false;
            }
            if ((((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld) && radioButtonRbAuswahlGleisfreimeldung.Checked) || m_objRef.ShowErlaubnisfeld))
            {
                groupBoxRueckblock.Visible = true;
            }
            else
            {
                groupBoxRueckblock.Visible = false;
            }
            if (((radioButtonRbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld || checkBoxShowErlaubnisfeld.Checked)))
                || ((radioButtonVbAuswahlCOMSchnittstelle.Checked == true) && ((m_objRef.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || checkBoxShowErlaubnisfeld.Checked))))
            {
                groupBoxHWPort.Visible = true;
            }
            else
            {
                groupBoxHWPort.Visible = false;
            }
        }

        private void checkBoxShowErlaubnisfeld_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while GetValuesFromObj fills the controls, so loading does not save the
            // element.
            if (m_bGetValuesIsRunning)
            {
                return;
            }
            ValueChanged = true;
            // Checking the box saves with a view refresh and reloads, so the lists and group boxes
            // that depend on the Erlaubnisfeld are rebuilt at once. Unchecking only marks the
            // edit, and the layout changes on the next load.
            if (checkBoxShowErlaubnisfeld.Checked)
            {
                SetValuesToObj(true); // Speichern und eindeutigkeit prüfen
                GetValuesFromObj();
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "ShowErlaubnisfeld");
            dialogHelpDlg.Show(this);
        }

        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            // Jumps to the selected permission group using the bracket cut.
            String strIdString = listBoxBoxBlockZustandsSpiegelung.SelectedItem.ToString();
            int nFoundBracket = strIdString.IndexOf("]");
            m_frmForm1.SelectTreeView(strIdString.Substring(1, nFoundBracket - 1));
        }

        private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
        {
            // Image swap for the permission group goto button.
            if (buttonGoto2.Enabled == true)
            {
                buttonGoto2.BackgroundImage = Resources.GoLtrHS;
            }
            else
            {
                buttonGoto2.BackgroundImage = Resources.GoLtrHSDiabled;
            }
        }

        private void linkErlaubnisGruppe_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the permission group ID topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "ErlaubnisGruppeID");
            dialogHelpDlg.Show(this);
        }

        private void buttonHwPortGoto_Click(object sender, EventArgs e)
        {
            // Jumps to the selected hardware port using the bracket cut.
            String strIdString = listBoxHWPort.SelectedItem.ToString();
            int nFoundBracket = strIdString.IndexOf("]");
            m_frmForm1.SelectTreeView(strIdString.Substring(1, nFoundBracket - 1));
        }

        private void buttonHwPortGoto_EnabledChanged(object sender, EventArgs e)
        {
            // Image swap for the hardware port goto button.
            if (buttonHwPortGoto.Enabled == true)
            {
                buttonHwPortGoto.BackgroundImage = Resources.GoLtrHS;
            }
            else
            {
                buttonHwPortGoto.BackgroundImage = Resources.GoLtrHSDiabled;
            }
        }

        private void linkLabelHWPort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the hardware port topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "HWPort");
            dialogHelpDlg.Show(this);
        }

        private void listBoxHWPort_SelectedValueChanged(object sender, EventArgs e)
        {
            // The port list has no placeholder, so any selection is a real port and enables the
            // jump.
            ValueChanged = true;
            if (listBoxHWPort.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxHWPort, "");
                buttonHwPortGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxHWPort, "Auswahl fehlt");
                buttonHwPortGoto.Enabled = false;
            }
        }

        private void listBoxBoxBlockZustandsSpiegelung_SelectedIndexChanged(object sender, EventArgs e)
    {
            // This list uses SelectedIndexChanged. Any selection, placeholder included, clears the
            // error and enables the goto button.
            ValueChanged = true;
            if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex >= 0)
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

        private void checkBoxLinksVomGleis_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the edit; the side of the magnifier symbol is written on save.
            ValueChanged = true;
        }

        private void linkLabelLinksVomGleis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the magnifier symbol side topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "LinksVomGleis");
            dialogHelpDlg.Show(this);
        }

        private void listBoxSignalgruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps the placeholder exclusive in the signal list with the same reset as the block
            // track-clearance list.
            ValueChanged = true;

            ListBox.SelectedObjectCollection objCol = listBoxSignalgruppe.SelectedItems;
            if (objCol != null && objCol.Count > 1 && (string)objCol[0] == "[nicht vorhanden]")
            {
                // The nested change raised here runs this handler again with a single selected
                // item, which ends the reset.
                listBoxSignalgruppe.SelectedItems.Clear();
                listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
            }

            if (listBoxSignalgruppe.SelectedItems != null && listBoxSignalgruppe.SelectedItems.Count > 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
            }
            else
            {
                errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
            }
        }

        private void linkLabelSignalgruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the signal check topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "Signal");
            dialogHelpDlg.Show(this);
        }

        private void radioButtonRichtung1_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons raise their handler when one replaces the other. The icon for the pair
            // is kept on radioButtonRichtung1.
            ValueChanged = true;
            if (!radioButtonRichtung1.Checked && !radioButtonRichtung2.Checked)
            {
                errorProvider.SetError(radioButtonRichtung1, "Auswahl fehlt");
            }
            else
            {
                errorProvider.SetError(radioButtonRichtung1, "");
            }
        }


        private void radioButtonRichtung2_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the Richtung1 handler; both apply the same missing-direction test.
            ValueChanged = true;
            if (!radioButtonRichtung1.Checked && !radioButtonRichtung2.Checked)
            {
                errorProvider.SetError(radioButtonRichtung1, "Auswahl fehlt");
            }
            else
            {
                errorProvider.SetError(radioButtonRichtung1, "");
            }
        }

        private void linkLabelOwnDrivePermission_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Help for the own drive permission topic.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Relaisblockgruppe), "FahrErlaubnis");
            dialogHelpDlg.Show(this);
        }

        private void listBoxZugnummerngruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // Index 0 is the placeholder, a valid choice meaning "no group". It clears the error,
            // but there is nothing to jump to.
            if (listBoxZugnummerngruppe.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxZugnummerngruppe, "");
                buttonZugnummerngruppe.Enabled = false;
            }
            else if (listBoxZugnummerngruppe.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxZugnummerngruppe, "");
                buttonZugnummerngruppe.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxZugnummerngruppe, "Auswahl fehlt");
                buttonZugnummerngruppe.Enabled = false;
            }
        }

        private void buttonZugnummerngruppe_Click(object sender, EventArgs e)
        {
            // Jumps to the selected train-number group using the bracket cut.
            String strIdString = listBoxZugnummerngruppe.SelectedItem.ToString();
            int nFoundBracket = strIdString.IndexOf("]");
            m_frmForm1.SelectTreeView(strIdString.Substring(1, nFoundBracket - 1));
        }

        private void buttonZugnummerngruppe_EnabledChanged(object sender, EventArgs e)
        {
            // Image swap for the train-number group goto button.
            if (buttonZugnummerngruppe.Enabled == true)
            {
                buttonZugnummerngruppe.BackgroundImage = Resources.GoLtrHS;
            }
            else
            {
                buttonZugnummerngruppe.BackgroundImage = Resources.GoLtrHSDiabled;
            }
        }

        private void linkLabelZugnummerngruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help topic is looked up under the Gleisgruppe editor's type, not this one.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Gleisgruppe), "Zugnummer");
            dialogHelpDlg.Show(this);
        }

        private void checkBoxOberleitungExist_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the edit; the catenary flag is written first thing in SetValuesToObj.
            ValueChanged = true;
        }

        private void linkLabelOberleitungExist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help topic is looked up under the Fahrstrassengruppe editor's type.
            HelpDialog dialogHelpDlg = new HelpDialog(typeof(Fahrstrassengruppe), "OberleitungExist");
            dialogHelpDlg.Show(this);
        }
    }
}
