/*
 * Loads one route group object (m_objRef) into this editor control and shows only the group boxes
 * that its Type uses. Visibility is set in steps, and later steps override earlier ones. Reference
 * list boxes are rebuilt from the shared collections in Form1.m_estwRoot, and the entry whose
 * bracketed ID matches the stored reference is selected. Input checks then run and put their
 * messages on errorProvider, so each field shows its validation state as soon as the object is
 * displayed. The direction radio buttons, set while loading the Stellwerksuebergang connection,
 * decide at the end which internal ID boxes appear. Last, ValueChanged is cleared, the type label
 * is updated and the object is passed to the track group view.
 */
using System;
using System.Windows.Forms;

namespace ESTWSpurplanEditor {
    public partial class Fahrstrassengruppe : UserControl, IGuiChangeObj{
        /// <summary>
        /// Does nothing when m_objRef is null, so the controls keep what they showed before. Each
        /// reference list box is cleared and refilled on every call, with a "[nicht vorhanden]"
        /// placeholder added first at index 0. Later lookups test for an index greater than zero,
        /// so the placeholder never counts as a match.
        /// </summary>
        private void GetValuesFromObj() {
            if (m_objRef != null) {
                // Self-setting fields SSB1 to SSB3 belong to four types only: Zugstrasse,
                // Fahrstrasse_Elok_Schutz, Rangierstrasse and Fahrstrasse_Deckungssignal.
                if ((m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal)) {
                    groupBoxSelbststellFahrstrassen.Visible = true;
                    textBoxSSB1.Text = m_objRef.SSB1;
                    textBoxSSB2.Text = m_objRef.SSB2;
                    textBoxSSB3.Text = m_objRef.SSB3;
                }
                else {
                    // For every other type the group is hidden and the three text boxes are
                    // emptied, so text loaded for an earlier object does not stay behind in hidden
                    // fields.
                    groupBoxSelbststellFahrstrassen.Visible = false;
                    textBoxSSB1.Text = "";
                    textBoxSSB2.Text = "";
                    textBoxSSB3.Text = "";
                }
                // The overhead-line flag is loaded for every type, independent of the branches
                // around it.
                checkBoxOberleitungExist.Checked = m_objRef.OberleitungExist;
                // The next three branches set the external-interlocking and block group boxes by
                // type: Stellwerksuebergang, then Zugstrasse, Rangierstrasse and
                // Fahrstrasse_Deckungssignal, then every remaining type. All three branches
                // uncheck both direction radio buttons. Only the Stellwerksuebergang section
                // further down can check one again, and the visibility step at the end depends on
                // that.
                if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang) {
                    // A Stellwerksuebergang hides the exit fields and shows the external ID, GUID,
                    // direction and Rueckblock groups. Which internal ID boxes appear is decided
                    // later, from the direction.
                    groupBoxAusfahrabschnittZielVerwendung.Visible = false;
                    groupBoxAusfahrsperrmelder.Visible = false;
                    groupBoxExtStellwerk.Visible = true;
                    groupBoxRueckblock.Visible = true;
                    groupBoxAkkustischeVorRueckblockmeldung.Visible = true;
                    groupBoxSignalgruppe.Visible = true;
                    groupBoxExtFahrstrGrpID.Visible = true;
                    groupBoxExtStellwerkGUID.Visible = true;
                    groupBoxRichtung.Visible = true;
                    radioButtonIn.Checked = false;
                    radioButtonOut.Checked = false;
                    // The ...Specified flag tells whether the optional value is present, following
                    // the XmlSerializer convention. When it is absent, the check box shows false.
                    if (m_objRef.AkkustischeVorRueckblockMeldungSpecified) {
                        checkBoxAkkustischeVorRueckblockmeldung.Checked = m_objRef.AkkustischeVorRueckblockMeldung;
                    }
                    else {
                        checkBoxAkkustischeVorRueckblockmeldung.Checked = false;
                    }
                }
                else if ((m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
                         (m_objRef.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) ||
                         (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal)) {
                    // In this branch only Zugstrasse shows the exit-section and exit-lock fields.
                    // Rangierstrasse and Fahrstrasse_Deckungssignal hide them, and their check
                    // boxes are not written.
                    if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) {
                        groupBoxAusfahrabschnittZielVerwendung.Visible = true;
                        groupBoxAusfahrsperrmelder.Visible = true;
                        checkBoxAusfahrabschnittZielVerwendung.Checked = m_objRef.IsAusfahrabschnittZielVerwendung;
                        checkBoxAusfahrsperrmelder.Checked = m_objRef.Ausfahrsperrmelder;
                    } else {
                        groupBoxAusfahrabschnittZielVerwendung.Visible = false;
                        groupBoxAusfahrsperrmelder.Visible = false;
                    }
                    // groupBoxBlockZustandsSpiegelung is made visible only in this branch; the
                    // other two branches do not change it.
                    groupBoxExtStellwerk.Visible = true;
					groupBoxBlockZustandsSpiegelung.Visible = true;
					groupBoxSignalgruppe.Visible = true;
                    groupBoxExtFahrstrGrpID.Visible = false;
                    groupBoxExtStellwerkGUID.Visible = false;
                    groupBoxRichtung.Visible = false;
                    radioButtonIn.Checked = false;
                    radioButtonOut.Checked = false;
                    // A Rangierstrasse has neither a Rueckblock group nor the acoustic message
                    // group. Its check box is also reset to false, so a hidden value cannot carry
                    // over.
                    if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) {
                        groupBoxAkkustischeVorRueckblockmeldung.Visible = false;
                        checkBoxAkkustischeVorRueckblockmeldung.Checked = false;
                        groupBoxRueckblock.Visible = false;
                    }
                    else {
                        groupBoxRueckblock.Visible = true;
                        groupBoxAkkustischeVorRueckblockmeldung.Visible = true;
                        if (m_objRef.AkkustischeVorRueckblockMeldungSpecified) {
                            checkBoxAkkustischeVorRueckblockmeldung.Checked = m_objRef.AkkustischeVorRueckblockMeldung;
                        } else {
                            checkBoxAkkustischeVorRueckblockmeldung.Checked = false;
                        }
                    }
                } else {
                    // Remaining types, such as Fahrstrasse_Elok_Schutz,
                    // Fahrstrasse_Mittelweichenstart and Fahrstrasse_DWeg, show only the signal
                    // group here. Fahrstrasse_DWeg hides it again further down.
                    groupBoxAusfahrabschnittZielVerwendung.Visible = false;
                    groupBoxAusfahrsperrmelder.Visible = false;
                    groupBoxExtStellwerk.Visible = false;
                    groupBoxSignalgruppe.Visible = true;
                    groupBoxExtFahrstrGrpID.Visible = false;
                    groupBoxExtStellwerkGUID.Visible = false;
                    groupBoxRichtung.Visible = false;
                    radioButtonIn.Checked = false;
                    radioButtonOut.Checked = false;
                    checkBoxAkkustischeVorRueckblockmeldung.Checked = false;
                }
                // The block track-clear group needs all three conditions: type
                // Stellwerksuebergang, a non-null connection and direction IN. The null test comes
                // first so that Direction is read only on an existing connection.
                if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang && m_objRef.ext_STW_Verbindung != null && m_objRef.ext_STW_Verbindung.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN) {
                    groupBoxBlockGleisfreimeldungen.Visible = true;
                } else {
                    groupBoxBlockGleisfreimeldungen.Visible = false;
                }
                // The Rueckblock list is rebuilt only for these four types; for all other types
                // its items and selection stay as they were. Candidates come from three
                // collections in this order: other Stellwerksuebergang groups, all
                // Streckengruppen, then the relay block groups that pass the filter below.
                if ((m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)) {
                    listBoxRueckblock.Items.Clear();
                    // Add returns the index of the new item; right after Clear this is 0, so
                    // m_nVhRueckblockIndex holds 0.
                    m_nVhRueckblockIndex = listBoxRueckblock.Items.Add("[nicht vorhanden]");
                    // Form1.m_estwRoot is reached through the type name, so every list in this
                    // method is filled from the same root object.
                    int nMax = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                    for (int i = 0; i < nMax; i++) {
                        ESTWRootFahrstrassengruppe fsgruppe = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        if (fsgruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang) {
                            // The object being edited is skipped so that it cannot be chosen as
                            // its own Rueckblock.
                            if (fsgruppe != m_objRef) {
                                listBoxRueckblock.Items.Add("[" + fsgruppe.ID + "] " + fsgruppe.Name);
                            }
                        }
                    }
                    // Streckengruppen are added without any filter, so an entry with an empty ID
                    // appears as "[] Name".
                    int nStuMax = Form1.m_estwRoot.AllStreckengruppen.Length;
                    for (int i = 0; i < nStuMax; i++) {
                        ESTWRootStreckengruppe stugr = Form1.m_estwRoot.AllStreckengruppen[i];
                        listBoxRueckblock.Items.Add("[" + stugr.ID + "] " + stugr.Name);
                    }
                    int nMax2 = Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
                    for (int i = 0; i < nMax2; i++) {
                        ESTWRootRelaisBlockgruppe relblock = Form1.m_estwRoot.AllRelaisBlockgruppen[i];
                        // Relay block groups are offered only if they are an Anfangsfeld or show a
                        // permission field.
                        if (relblock.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || relblock.ShowErlaubnisfeld) {
                            listBoxRueckblock.Items.Add("[" + relblock.ID + "] " + relblock.Name);
                        }
                    }
                    if (!string.IsNullOrEmpty(m_objRef.Rueckblock)) {
                        // FindString returns the first item whose text starts with the given
                        // string, ignoring case, or -1 if none does. The brackets keep prefixes
                        // apart: "[F001]" does not match "[F0012] Name", because the character
                        // after F001 there is '2', not ']'.
                        int nRbIndex = listBoxRueckblock.FindString("[" + m_objRef.Rueckblock + "]");
                        // Index 0 would be the placeholder and -1 means not found. Both cases fall
                        // back to the placeholder and disable the jump button, so an unknown
                        // reference shows as "[nicht vorhanden]".
                        if (nRbIndex > 0) {
                            listBoxRueckblock.SelectedIndex = nRbIndex;
                            buttonRueckblock.Enabled = true;
                        } else {
                            listBoxRueckblock.SelectedIndex = m_nVhRueckblockIndex;
                            buttonRueckblock.Enabled = false;
                        }
                    } else {
                        listBoxRueckblock.SelectedIndex = m_nVhRueckblockIndex;
                        buttonRueckblock.Enabled = false;
                    }
                }
                // The four optional flags below follow the same Specified pattern: a value that is
                // not present loads as unchecked.
                if (m_objRef.IsLinksVomGleisSpecified) {
                    checkBoxLinksVomGleis.Checked = m_objRef.IsLinksVomGleis;
                } else {
                    checkBoxLinksVomGleis.Checked = false;
                }
                if (m_objRef.ZNEinfahrtSpecified) {
                    checkBoxEinfahrt.Checked = m_objRef.ZNEinfahrt;
                } else {
                    checkBoxEinfahrt.Checked = false;
                }
                if (m_objRef.ZNAusfahrtSpecified) {
                    checkBoxAusfahrt.Checked = m_objRef.ZNAusfahrt;
                } else {
                    checkBoxAusfahrt.Checked = false;
                }
                if (m_objRef.ZNGegenGleisSpecified) {
                    checkBoxGegengleis.Checked = m_objRef.ZNGegenGleis;
                } else {
                    checkBoxGegengleis.Checked = false;
                }
                // These six groups are made visible for every type before the type-specific
                // section below. Fahrstrasse_DWeg hides them again there, so a DWeg object shown
                // earlier does not leave them hidden for the next object.
                groupBoxSelbststellbetrieb.Visible = true;
                groupBoxZuglenkung.Visible = true;
                groupBoxRangierstrasseStartpunkt.Visible = true;
                groupBoxZugstrasseStartpunkt.Visible = true;
                groupBoxZugstrasseZielpunkt.Visible = true;
                groupBoxRangierstrasseZielpunkt.Visible = true;
                // Name and Stellbefehl are copied into the text boxes first, because the
                // validation below reads the text boxes rather than the object.
                textBoxName.Text = m_objRef.Name;
                textBoxStellbefehl.Text = m_objRef.Stellbefehl;
                // Both track-clear lists are filled from the same Gleisfreimeldegruppen, skipping
                // entries with a null or empty ID. Each list gets its placeholder first, at index
                // 0, so the two lists have matching indices.
                listBoxGleisfreimeldung.Items.Clear();
                listBoxBlockGleisfreimeldungen.Items.Clear();
                m_nVhBlockGfmIndex = listBoxBlockGleisfreimeldungen.Items.Add("[nicht vorhanden]");
                listBoxGleisfreimeldung.Items.Add("[nicht vorhanden]");
                int gfmMax = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int i = 0; i < gfmMax; i++) {
                    ESTWRootGleisfreimeldegruppe gfm = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                    if (!string.IsNullOrEmpty(gfm.ID)) {
                        listBoxBlockGleisfreimeldungen.Items.Add("[" + gfm.ID + "] " + gfm.Name);
                        listBoxGleisfreimeldung.Items.Add("[" + gfm.ID + "] " + gfm.Name);
                    }
                }
                // Each stored ID is looked up and added to the selection with SetSelected, so
                // several entries can be selected at once. An ID that is not found selects the
                // placeholder instead.
                if (m_objRef.BlockGleisfreimeldungen != null && m_objRef.BlockGleisfreimeldungen.Length != 0) {
                    int nMaxId = m_objRef.BlockGleisfreimeldungen.Length;
                    for (int i = 0; i < nMaxId; i++) {
                        int nRbIndex = listBoxBlockGleisfreimeldungen.FindString("[" + m_objRef.BlockGleisfreimeldungen[i] + "]");
                        if (nRbIndex > 0) {
                            listBoxBlockGleisfreimeldungen.SetSelected(nRbIndex, true);
                        } else {
                            listBoxBlockGleisfreimeldungen.SelectedIndex = m_nVhBlockGfmIndex;
                        }
                    }
                } else {
                    listBoxBlockGleisfreimeldungen.SelectedIndex = m_nVhBlockGfmIndex;
                }
                // The placeholder index stored for the block list is also used here. It is 0 in
                // both lists, because each list received its placeholder first after Clear.
                if (!string.IsNullOrEmpty(m_objRef.Gleisfreimeldung)) {
                    int nRbIndex = listBoxGleisfreimeldung.FindString("[" + m_objRef.Gleisfreimeldung + "]");
                    if (nRbIndex > 0) {
                        listBoxGleisfreimeldung.SelectedIndex = nRbIndex;
                        buttonGoto3.Enabled = true;
                    } else {
                        listBoxGleisfreimeldung.SelectedIndex = m_nVhBlockGfmIndex;
                        buttonGoto3.Enabled = false;
                    }
                }
                else {
                    listBoxGleisfreimeldung.SelectedIndex = m_nVhBlockGfmIndex;
                    buttonGoto3.Enabled = false;
                }
                // The same list box serves two roles. For Stellwerksuebergang it lists ZNGruppen,
                // and the group box and link label are renamed. For every other type it lists
                // Signalgruppen.
                listBoxSignalgruppe.Items.Clear();
                m_nVhSignalIndex = listBoxSignalgruppe.Items.Add("[nicht vorhanden]");
                if (m_objRef.Type != ESTWRootFahrstrassengruppeType.Stellwerksuebergang) {
                    groupBoxSignalgruppe.Text = "Signalgruppe";
                    linkLabelSignalgruppe.Text = "Signal";
                    int sgruppeMax = Form1.m_estwRoot.AllSignalgruppen.Length;
                    for (int i = 0; i < sgruppeMax; i++) {
                        ESTWRootSignalgruppe sgruppe = Form1.m_estwRoot.AllSignalgruppen[i];
                        // A signal group is offered only when its ID is set and
                        // IsSignalgruppeIdAlreadyInSignalspur returns false for that ID.
                        if (!string.IsNullOrEmpty(sgruppe.ID) && !sgruppe.IsSignalgruppeIdAlreadyInSignalspur(sgruppe.ID))
                        {
                            listBoxSignalgruppe.Items.Add("[" + sgruppe.ID + "] " + sgruppe.Name);
                        }
                    }
                    // Item is an object and is cast to string here. ItemElementName tells which
                    // kind of reference it holds, and only a SignalGruppeREF is looked up in this
                    // list.
                    if (m_objRef.FirstSignalgruppe != null && m_objRef.FirstSignalgruppe.Item != null && ((string)m_objRef.FirstSignalgruppe.Item).Length > 0) {
                        if (m_objRef.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF)
                        {
                            // Same bracketed prefix lookup as for Rueckblock: "[" + ID + "]" must
                            // match the start of one listed entry.
                            int nSgIndex = listBoxSignalgruppe.FindString("[" + m_objRef.FirstSignalgruppe.Item + "]");
                            if (nSgIndex > 0)
                            {
                                listBoxSignalgruppe.SelectedIndex = nSgIndex;
                                buttonGoto.Enabled = true;
                            }
                            else
                            {
                                listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                                buttonGoto.Enabled = false;
                            }
                        } else {
                            // For any other reference kind no index is set. Because the items were
                            // cleared above, the list then has no selection, and the check further
                            // down reports "Auswahl fehlt".
                            buttonGoto.Enabled = false;
                        }
                    }
                    else
                    {
                        listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                        buttonGoto.Enabled = false;
                    }
                } else {
                    groupBoxSignalgruppe.Text = "Zugnummerngruppe";
                    linkLabelSignalgruppe.Text = "ZNGrp";
                    int sgruppeMax = Form1.m_estwRoot.AllZNGruppen.Length;
                    for (int i = 0; i < sgruppeMax; i++) {
                        ESTWRootZNGruppe sgruppe = Form1.m_estwRoot.AllZNGruppen[i];
                        if (!string.IsNullOrEmpty(sgruppe.ID)) {
                            listBoxSignalgruppe.Items.Add("[" + sgruppe.ID + "] " + sgruppe.Name);
                        }
                    }
                    // The stored Zugnummer is matched as a bracketed ZNGruppe ID. A null Zugnummer
                    // becomes "[]", which no listed item starts with, since entries with empty IDs
                    // are skipped; the placeholder is then selected.
                    int nSgIndex = listBoxSignalgruppe.FindString("[" + m_objRef.Zugnummer + "]");
                    if (nSgIndex > 0) {
                        listBoxSignalgruppe.SelectedIndex = nSgIndex;
                        buttonGoto.Enabled = true;
                    } else {
                        listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                        buttonGoto.Enabled = false;
                    }
                }
                checkBoxSelbststellbetrieb.Checked = m_objRef.SupportSelbstStellbetrieb;
                checkBoxZuglenkung.Checked = m_objRef.SupportZuglenkung;
                checkBoxRangierstrasseStartpunkt.Checked = m_objRef.RgStart;
                checkBoxRangierstrasseZielpunkt.Checked = m_objRef.RgZiel;
                // The start-point check box is enabled again on every load, whatever state it was
                // left in before.
                checkBoxZugstrasseStartpunkt.Enabled = true;
                checkBoxZugstrasseStartpunkt.Checked = m_objRef.ZugStart;
                checkBoxZugstrasseZielpunkt.Checked = m_objRef.ZugZiel;
                // Eingabevalidierung
                if (textBoxName.Text.Length == 0) {
                    // Name checks run in order and the first failure sets the message: empty
                    // first, then not unique according to IsUniqueName. Setting an empty string
                    // clears the marker.
                    errorProvider.SetError(textBoxName, "Eingabewert fehlt");
                }
                else if (!m_objRef.IsUniqueName(textBoxName.Text)) {
                    errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
                }
                else {
                    errorProvider.SetError(textBoxName, "");
                }
                // SelectedIndex is -1 only when nothing is selected. Every path above selects an
                // item in this list, the placeholder included, so this marker is cleared in those
                // cases.
                if (listBoxGleisfreimeldung.SelectedIndex >= 0) {
                    errorProvider.SetError(listBoxGleisfreimeldung, "");
                }
                else {
                    errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
                }
                if (listBoxSignalgruppe.SelectedIndex >= 0) {
                    errorProvider.SetError(listBoxSignalgruppe, "");
                }
                else {
                    errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
                }
                // Stellbefehl checks run in order: empty, not all upper case, not unique. Example:
                // "ab12" differs from its ToUpper result "AB12" and gets the upper-case message,
                // while "AB12" goes on to the uniqueness check.
                if (textBoxStellbefehl.Text.Length == 0) {
                    errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
                }
                else if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper()) {
                    errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
                }
                else if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text)) {
                    errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                }
                else {
                    errorProvider.SetError(textBoxStellbefehl, "");
                }
                // Stellwerksübergang
                if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang) {
                    // A Stellwerksuebergang without a connection object takes the else branch
                    // further down. That branch empties the fields and flags the external ID, the
                    // GUID and both direction buttons.
                    if (m_objRef.ext_STW_Verbindung != null) {
                        ESTWRootFahrstrassengruppeExt_STW_Verbindung extSTW = m_objRef.ext_STW_Verbindung;
                        textBoxExtFahrstrGrpID.Text = extSTW.ext_FahrstrassengruppenID;
                        if (textBoxExtFahrstrGrpID.Text.Length == 0) {
                            errorProvider.SetError(textBoxExtFahrstrGrpID, "Eingabewert fehlt");
                        }
                        else if (textBoxExtFahrstrGrpID.Text.Length != 4 || textBoxExtFahrstrGrpID.Text.Substring(0, 1) != "F") {
                            errorProvider.SetError(textBoxExtFahrstrGrpID, "ID ungültig. Fnnn erwartet. n = 0-9");
                        }
                        else {
                            errorProvider.SetError(textBoxExtFahrstrGrpID, "");
                        }
                        // The connection's Value holds the external interlocking GUID, and
                        // IsValidGuid judges it.
                        textBoxExtStellwerkGUID.Text = extSTW.Value;
                        if (textBoxExtStellwerkGUID.Text.Length == 0) {
                            errorProvider.SetError(textBoxExtStellwerkGUID, "Eingabewert fehlt");
                        }
                        else if (!m_objRef.IsValidGuid(textBoxExtStellwerkGUID.Text)) {
                            errorProvider.SetError(textBoxExtStellwerkGUID, "Wert oder Format der GUID ungültig.");
                        }
                        else {
                            errorProvider.SetError(textBoxExtStellwerkGUID, "");
                        }
                        // Checking a radio button here is what later shows or hides the internal
                        // ID boxes. Any other direction value leaves both buttons unchecked and
                        // marks both as missing.
                        if (extSTW.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN) {
                            radioButtonIn.Checked = true;
                        }
                        else if (extSTW.Direction == ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.OUT) {
                            radioButtonOut.Checked = true;
                        }
                        else {
                            errorProvider.SetError(radioButtonIn, "Auswahl fehlt");
                            errorProvider.SetError(radioButtonOut, "Auswahl fehlt");
                        }
                        // The internal reference IDs below are optional, and an empty value clears
                        // the marker. A non-empty value must pass a length and prefix test, and
                        // the matching Find method on m_estwRoot must return zero or more.
                        // Example: "Z0123" has length 5 and prefix Z, so it goes on to
                        // FindZugstrasse.
                        textBoxIntZugstrID.Text = extSTW.int_ZugstrassenIDREF;
                        if (string.IsNullOrEmpty(textBoxIntZugstrID.Text)) {
                            errorProvider.SetError(textBoxIntZugstrID, "");
                        }
                        else if (textBoxIntZugstrID.Text.Length != 5 || textBoxIntZugstrID.Text.Substring(0, 1) != "Z") {
                            errorProvider.SetError(textBoxIntZugstrID, "ID ungültig. Znnnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindZugstrasse(textBoxIntZugstrID.Text) < 0) {
                            errorProvider.SetError(textBoxIntZugstrID, "Zugstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntZugstrID, "");
                        }
                        textBoxIntBlockabschnittID.Text = extSTW.int_BlockabschnittIDREF;
                        if (string.IsNullOrEmpty(textBoxIntBlockabschnittID.Text)) {
                            errorProvider.SetError(textBoxIntBlockabschnittID, "");
                        }
                        else if (textBoxIntBlockabschnittID.Text.Length != 5 || textBoxIntBlockabschnittID.Text.Substring(0, 2) != "BA") {
                            errorProvider.SetError(textBoxIntBlockabschnittID, "ID ungültig. BAnnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindBlockabschnitt(textBoxIntBlockabschnittID.Text) < 0) {
                            errorProvider.SetError(textBoxIntBlockabschnittID, "Blockabschnitt mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntBlockabschnittID, "");
                        }
                        // Same pattern as the Zugstrasse reference: length 5, leading "R", then
                        // FindRangierstrasse.
                        textBoxIntRangierstrID.Text = extSTW.int_RangierstrassenIDREF;
                        if (string.IsNullOrEmpty(textBoxIntRangierstrID.Text)) {
                            errorProvider.SetError(textBoxIntRangierstrID, "");
                        }
                        else if (textBoxIntRangierstrID.Text.Length != 5 || textBoxIntRangierstrID.Text.Substring(0, 1) != "R") {
                            errorProvider.SetError(textBoxIntRangierstrID, "ID ungültig. Rnnnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindRangierstrasse(textBoxIntRangierstrID.Text) < 0) {
                            errorProvider.SetError(textBoxIntRangierstrID, "Rangierstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntRangierstrID, "");
                        }
                        // Flank protection and overlap references use two-letter prefixes, "FL"
                        // and "DW", with length 5, for example "FL012" or "DW012".
                        textBoxIntFlankschutzAnfID.Text = extSTW.int_FlankenschutzIDREF;
                        if (string.IsNullOrEmpty(textBoxIntFlankschutzAnfID.Text)) {
                            errorProvider.SetError(textBoxIntFlankschutzAnfID, "");
                        }
                        else if (textBoxIntFlankschutzAnfID.Text.Length != 5 || textBoxIntFlankschutzAnfID.Text.Substring(0, 2) != "FL") {
                            errorProvider.SetError(textBoxIntFlankschutzAnfID, "ID ungültig. FLnnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindExtFlankenschutz(textBoxIntFlankschutzAnfID.Text) < 0) {
                            errorProvider.SetError(textBoxIntFlankschutzAnfID, "Flankenschutzanforderung mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntFlankschutzAnfID, "");
                        }
                        textBoxIntDWegAnfID.Text = extSTW.int_DWegIDREF;
                        if (string.IsNullOrEmpty(textBoxIntDWegAnfID.Text)) {
                            errorProvider.SetError(textBoxIntDWegAnfID, "");
                        }
                        else if (textBoxIntDWegAnfID.Text.Length != 5 || textBoxIntDWegAnfID.Text.Substring(0, 2) != "DW") {
                            errorProvider.SetError(textBoxIntDWegAnfID, "ID ungültig. DWnnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindExtDWeg(textBoxIntDWegAnfID.Text) < 0) {
                            errorProvider.SetError(textBoxIntDWegAnfID, "Durchrutschweg-Anforderung mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntDWegAnfID, "");
                        }
                        // The five signal-halt IDs share one rule: length 4, a leading "S", and
                        // FindSignal must find the ID, for example "S012".
                        textBoxIntSignalhaltID1.Text = extSTW.int_SignalHalt1;
                        if (string.IsNullOrEmpty(textBoxIntSignalhaltID1.Text)) {
                            errorProvider.SetError(textBoxIntSignalhaltID1, "");
                        }
                        else if (textBoxIntSignalhaltID1.Text.Length != 4 || textBoxIntSignalhaltID1.Text.Substring(0, 1) != "S") {
                            errorProvider.SetError(textBoxIntSignalhaltID1, "ID ungültig. Snnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID1.Text) < 0) {
                            errorProvider.SetError(textBoxIntSignalhaltID1, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntSignalhaltID1, "");
                        }
                        textBoxIntSignalhaltID2.Text = extSTW.int_SignalHalt2;
                        if (string.IsNullOrEmpty(textBoxIntSignalhaltID2.Text)) {
                            errorProvider.SetError(textBoxIntSignalhaltID2, "");
                        }
                        else if (textBoxIntSignalhaltID2.Text.Length != 4 || textBoxIntSignalhaltID2.Text.Substring(0, 1) != "S") {
                            errorProvider.SetError(textBoxIntSignalhaltID2, "ID ungültig. Snnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID2.Text) < 0) {
                            errorProvider.SetError(textBoxIntSignalhaltID2, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntSignalhaltID2, "");
                        }
                        textBoxIntSignalhaltID3.Text = extSTW.int_SignalHalt3;
                        if (string.IsNullOrEmpty(textBoxIntSignalhaltID3.Text)) {
                            errorProvider.SetError(textBoxIntSignalhaltID3, "");
                        }
                        else if (textBoxIntSignalhaltID3.Text.Length != 4 || textBoxIntSignalhaltID3.Text.Substring(0, 1) != "S") {
                            errorProvider.SetError(textBoxIntSignalhaltID3, "ID ungültig. Snnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID3.Text) < 0) {
                            errorProvider.SetError(textBoxIntSignalhaltID3, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntSignalhaltID3, "");
                        }
                        textBoxIntSignalhaltID4.Text = extSTW.int_SignalHalt4;
                        if (string.IsNullOrEmpty(textBoxIntSignalhaltID4.Text)) {
                            errorProvider.SetError(textBoxIntSignalhaltID4, "");
                        }
                        else if (textBoxIntSignalhaltID4.Text.Length != 4 || textBoxIntSignalhaltID4.Text.Substring(0, 1) != "S") {
                            errorProvider.SetError(textBoxIntSignalhaltID4, "ID ungültig. Snnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID4.Text) < 0) {
                            errorProvider.SetError(textBoxIntSignalhaltID4, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntSignalhaltID4, "");
                        }
                        textBoxIntSignalhaltID5.Text = extSTW.int_SignalHalt5;
                        if (string.IsNullOrEmpty(textBoxIntSignalhaltID5.Text)) {
                            errorProvider.SetError(textBoxIntSignalhaltID5, "");
                        }
                        else if (textBoxIntSignalhaltID5.Text.Length != 4 || textBoxIntSignalhaltID5.Text.Substring(0, 1) != "S") {
                            errorProvider.SetError(textBoxIntSignalhaltID5, "ID ungültig. Snnn erwartet. n = 0-9");
                        }
                        else if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID5.Text) < 0) {
                            errorProvider.SetError(textBoxIntSignalhaltID5, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                        }
                        else {
                            errorProvider.SetError(textBoxIntSignalhaltID5, "");
                        }
                    }
                    else {
                        // Without a connection, the external group ID, the GUID and the direction
                        // are all flagged as missing. Because neither radio button is checked, the
                        // internal ID boxes are hidden at the end.
                        textBoxExtFahrstrGrpID.Text = "";
                        textBoxExtStellwerkGUID.Text = "";
                        radioButtonIn.Checked = false;
                        radioButtonOut.Checked = false;
                        errorProvider.SetError(textBoxExtFahrstrGrpID, "Eingabewert fehlt");
                        errorProvider.SetError(textBoxExtStellwerkGUID, "Eingabewert fehlt");
                        errorProvider.SetError(radioButtonIn, "Auswahl fehlt");
                        errorProvider.SetError(radioButtonOut, "Auswahl fehlt");
                    }
                    // Erlaubnisgruppe
                    listBoxBoxBlockZustandsSpiegelung.Items.Clear();
                    // The Erlaubnisgruppe list is rebuilt with its placeholder first, so nMaxFSreg
                    // holds 0. Entries with an empty ID are skipped.
                    int nMaxFSreg = listBoxBoxBlockZustandsSpiegelung.Items.Add("[nicht vorhanden]");
                    int regMax = Form1.m_estwRoot.AllErlaubnisgruppen.Length;
                    for (int i = 0; i < regMax; i++) {
                        ESTWRootErlaubnisgruppe sgruppe = Form1.m_estwRoot.AllErlaubnisgruppen[i];
                        if (!string.IsNullOrEmpty(sgruppe.ID)) {
                            listBoxBoxBlockZustandsSpiegelung.Items.Add("[" + sgruppe.ID + "] " + sgruppe.Name);
                        }
                    }
                    // Same bracketed lookup as the other lists: a match enables buttonGoto2, and
                    // an unknown or empty reference selects the placeholder.
                    if (!string.IsNullOrEmpty(m_objRef.BlockZustandsSpiegelung)) {
                        int nSgIndex = listBoxBoxBlockZustandsSpiegelung.FindString("[" + m_objRef.BlockZustandsSpiegelung + "]");
                        if (nSgIndex > 0) {
                            listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nSgIndex;
                            buttonGoto2.Enabled = true;
                        }
                        else {
                            listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nMaxFSreg;
                            buttonGoto2.Enabled = false;
                        }
                    }
                    else {
                        listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nMaxFSreg;
                        buttonGoto2.Enabled = false;
                    }
                    // One of the branches above always sets an index, so this clears the marker in
                    // those cases.
                    if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex >= 0) {
                        errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "");
                    }
                    else {
                        errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "Auswahl fehlt");
                    }
                }
                else if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg) {
                    // Fahrstrasse_DWeg hides the groups that were made visible for all types
                    // earlier, the signal group included.
                    groupBoxSelbststellbetrieb.Visible = false;
                    groupBoxZuglenkung.Visible = false;
                    groupBoxSignalgruppe.Visible = false;
                    groupBoxRangierstrasseStartpunkt.Visible = false;
                    groupBoxZugstrasseStartpunkt.Visible = false;
                    groupBoxZugstrasseZielpunkt.Visible = false;
                    groupBoxRangierstrasseZielpunkt.Visible = false;
                }
                else if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse ||
                    m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal ||
                    m_objRef.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) {
                    // Same Erlaubnisgruppe list handling as in the Stellwerksuebergang branch,
                    // repeated for Zugstrasse, Fahrstrasse_Deckungssignal and Rangierstrasse. All
                    // other types leave this list unchanged.
                    listBoxBoxBlockZustandsSpiegelung.Items.Clear();
                    int nMaxFSreg = listBoxBoxBlockZustandsSpiegelung.Items.Add("[nicht vorhanden]");
                    int regMax = Form1.m_estwRoot.AllErlaubnisgruppen.Length;
                    for (int i = 0; i < regMax; i++) {
                        ESTWRootErlaubnisgruppe sgruppe = Form1.m_estwRoot.AllErlaubnisgruppen[i];
                        if (!string.IsNullOrEmpty(sgruppe.ID)) {
                            listBoxBoxBlockZustandsSpiegelung.Items.Add("[" + sgruppe.ID + "] " + sgruppe.Name);
                        }
                    }
                    if (!string.IsNullOrEmpty(m_objRef.BlockZustandsSpiegelung)) {
                        int nSgIndex = listBoxBoxBlockZustandsSpiegelung.FindString("[" + m_objRef.BlockZustandsSpiegelung + "]");
                        if (nSgIndex > 0) {
                            listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nSgIndex;
                            buttonGoto2.Enabled = true;
                        } else {
                            listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nMaxFSreg;
                            buttonGoto2.Enabled = false;
                        }
                    } else {
                        listBoxBoxBlockZustandsSpiegelung.SelectedIndex = nMaxFSreg;
                        buttonGoto2.Enabled = false;
                    }
                    if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex >= 0) {
                        errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "");
                    }
                    else {
                        errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "Auswahl fehlt");
                    }
                }
                // Verbindungs-ID-Felder
                if (radioButtonIn.Checked) {
                    // Internal ID boxes appear only when radioButtonIn is checked. Every type
                    // branch at the top unchecked both buttons, so this happens only for a
                    // Stellwerksuebergang whose connection direction is IN.
                    groupBoxIntZugstrID.Visible = true;
                    groupBoxIntRangierstrID.Visible = true;
                    groupBoxIntBlockabschnittID.Visible = true;
                    groupBoxIntFlankschutzAnfID.Visible = true;
                    groupBoxIntDWegAnfID.Visible = true;
                    groupBoxIntSignalhaltID1.Visible = true;
                    groupBoxIntSignalhaltID2.Visible = true;
                    groupBoxIntSignalhaltID3.Visible = true;
                    groupBoxIntSignalhaltID4.Visible = true;
                    groupBoxIntSignalhaltID5.Visible = true;
                }
                else if (radioButtonOut.Checked) {
                    // For OUT and for no direction the same boxes are hidden; the two branches
                    // differ only in the condition that leads to them.
                    groupBoxIntZugstrID.Visible = false;
                    groupBoxIntRangierstrID.Visible = false;
                    groupBoxIntBlockabschnittID.Visible = false;
                    groupBoxIntFlankschutzAnfID.Visible = false;
                    groupBoxIntDWegAnfID.Visible = false;
                    groupBoxIntSignalhaltID1.Visible = false;
                    groupBoxIntSignalhaltID2.Visible = false;
                    groupBoxIntSignalhaltID3.Visible = false;
                    groupBoxIntSignalhaltID4.Visible = false;
                    groupBoxIntSignalhaltID5.Visible = false;
                }
                else {
                    groupBoxIntZugstrID.Visible = false;
                    groupBoxIntRangierstrID.Visible = false;
                    groupBoxIntBlockabschnittID.Visible = false;
                    groupBoxIntFlankschutzAnfID.Visible = false;
                    groupBoxIntDWegAnfID.Visible = false;
                    groupBoxIntSignalhaltID1.Visible = false;
                    groupBoxIntSignalhaltID2.Visible = false;
                    groupBoxIntSignalhaltID3.Visible = false;
                    groupBoxIntSignalhaltID4.Visible = false;
                    groupBoxIntSignalhaltID5.Visible = false;
                }
                // The label shows the type name with underscores turned into spaces. For example,
                // Fahrstrasse_Elok_Schutz becomes "Spurgruppe Fahrstrasse Elok Schutz".
                m_frmForm1.labelEditObjectType.Text = "Spurgruppe " + m_objRef.Type.ToString().Replace('_', ' ');
                // Cleared only after every control has been written, so values just loaded from
                // the object count as unchanged.
                ValueChanged = false;
                // The same object is passed to the track group view on Program.m_mainForm, so that
                // view refers to the group now shown here.
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
            }
        }
    }
}
