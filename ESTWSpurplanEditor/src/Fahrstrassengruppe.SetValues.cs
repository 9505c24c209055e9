/*
 * Event handlers and write-back for the Fahrstrassengruppe panel. Every edit handler sets
 * ValueChanged and re-tests its box, putting a message on errorProvider or clearing it with an
 * empty string; link labels open HelpDialog topics keyed by field. buttonApply_Click stores the
 * panel through SetValuesToObj, buttonCancel_Click reloads it through GetValuesFromObj, and both
 * then refresh the tree inside the m_bGuiUpdate guard. SetValuesToObj marks the ESTW changed,
 * copies common fields, writes type-dependent lists only for the Type values that use them, and
 * ends by clearing ValueChanged.
 */
using System;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class Fahrstrassengruppe : UserControl, IGuiChangeObj
    {
        // Events :: Fahrstrassengruppe, the part FahrstrassengruppeUC.Designer.cs wires and no
        // other file holds. The checks repeat those of GetValuesFromObj.

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            // Set before the checks, so even invalid text counts as a pending edit.
            ValueChanged = true;
            if (textBoxName.Text.Length == 0)
            {
                // Emptiness is tested first, so an empty name never reaches the uniqueness query.
                errorProvider.SetError(textBoxName, "Eingabewert fehlt");
            }
            else if (!m_objRef.IsUniqueName(textBoxName.Text))
            {
                errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
            }
            else
            {
                // An empty message removes the error icon from the box.
                errorProvider.SetError(textBoxName, "");
            }
        }

        private void textBoxStellbefehl_TextChanged(object sender, EventArgs e)
        {
            // As for the name, the flag is raised whatever the check finds.
            ValueChanged = true;
            if (textBoxStellbefehl.Text.Length == 0)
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

        private void textBoxExtFahrstrGrpID_TextChanged(object sender, EventArgs e)
        {
            // An empty external ID is an error here, unlike the internal IDs below.
            ValueChanged = true;
            if (textBoxExtFahrstrGrpID.Text.Length == 0)
            {
                errorProvider.SetError(textBoxExtFahrstrGrpID, "Eingabewert fehlt");
                return;
            }
            // Only length and first letter are tested: "F012" passes, "F12" and "G012" fail.
            if ((textBoxExtFahrstrGrpID.Text.Length != 4) || (textBoxExtFahrstrGrpID.Text.Substring(0, 1) != "F"))
            {
                errorProvider.SetError(textBoxExtFahrstrGrpID, "ID ungültig. Fnnn erwartet. n = 0-9");
                return;
            }
            errorProvider.SetError(textBoxExtFahrstrGrpID, "");
        }

        private void textBoxExtStellwerkGUID_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxExtStellwerkGUID.Text.Length == 0)
            {
                errorProvider.SetError(textBoxExtStellwerkGUID, "Eingabewert fehlt");
                return;
            }
            // The GUID test is the object's IsValidGuid, so format rules live there.
            if (!m_objRef.IsValidGuid(textBoxExtStellwerkGUID.Text))
            {
                errorProvider.SetError(textBoxExtStellwerkGUID, "Wert oder Format der GUID ungültig.");
                return;
            }
            errorProvider.SetError(textBoxExtStellwerkGUID, "");
        }

        private void textBoxIntZugstrID_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // An empty internal ID is accepted and clears the error, matching SetValuesToObj,
            // which stores it as null.
            if (string.IsNullOrEmpty(textBoxIntZugstrID.Text))
            {
                errorProvider.SetError(textBoxIntZugstrID, "");
                return;
            }
            // Expects "Z" plus four characters, for example "Z0012".
            if ((textBoxIntZugstrID.Text.Length != 5) || (textBoxIntZugstrID.Text.Substring(0, 1) != "Z"))
            {
                errorProvider.SetError(textBoxIntZugstrID, "ID ungültig. Znnnn erwartet. n = 0-9");
                return;
            }
            // Find* returns a negative index when no route with that ID exists in the loaded ESTW.
            if (Form1.m_estwRoot.FindZugstrasse(textBoxIntZugstrID.Text) < 0)
            {
                errorProvider.SetError(textBoxIntZugstrID, "Zugstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntZugstrID, "");
        }

        private void textBoxIntBlockabschnittID_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxIntBlockabschnittID.Text))
            {
                errorProvider.SetError(textBoxIntBlockabschnittID, "");
                return;
            }
            // Prefix "BA" plus three characters, for example "BA007".
            if ((textBoxIntBlockabschnittID.Text.Length != 5) || (textBoxIntBlockabschnittID.Text.Substring(0, 2) != "BA"))
            {
                errorProvider.SetError(textBoxIntBlockabschnittID, "ID ungültig. BAnnn erwartet. n = 0-9");
                return;
            }
            if (Form1.m_estwRoot.FindBlockabschnitt(textBoxIntBlockabschnittID.Text) < 0)
            {
                errorProvider.SetError(textBoxIntBlockabschnittID, "Blockabschnitt mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntBlockabschnittID, "");
        }

        private void textBoxIntRangierstrID_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxIntRangierstrID.Text))
            {
                errorProvider.SetError(textBoxIntRangierstrID, "");
                return;
            }
            // Prefix "R" plus four characters, for example "R0003".
            if ((textBoxIntRangierstrID.Text.Length != 5) || (textBoxIntRangierstrID.Text.Substring(0, 1) != "R"))
            {
                errorProvider.SetError(textBoxIntRangierstrID, "ID ungültig. Rnnnn erwartet. n = 0-9");
                return;
            }
            if (Form1.m_estwRoot.FindRangierstrasse(textBoxIntRangierstrID.Text) < 0)
            {
                errorProvider.SetError(textBoxIntRangierstrID, "Rangierstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntRangierstrID, "");
        }

        private void textBoxIntFlankschutzAnfID_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxIntFlankschutzAnfID.Text))
            {
                errorProvider.SetError(textBoxIntFlankschutzAnfID, "");
                return;
            }
            // Prefix "FL" plus three characters; the ID must name an existing external
            // flank-protection request.
            if ((textBoxIntFlankschutzAnfID.Text.Length != 5) || (textBoxIntFlankschutzAnfID.Text.Substring(0, 2) != "FL"))
            {
                errorProvider.SetError(textBoxIntFlankschutzAnfID, "ID ungültig. FLnnn erwartet. n = 0-9");
                return;
            }
            if (Form1.m_estwRoot.FindExtFlankenschutz(textBoxIntFlankschutzAnfID.Text) < 0)
            {
                errorProvider.SetError(textBoxIntFlankschutzAnfID, "Flankenschutzanforderung mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntFlankschutzAnfID, "");
        }

        private void textBoxIntDWegAnfID_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxIntDWegAnfID.Text))
            {
                errorProvider.SetError(textBoxIntDWegAnfID, "");
                return;
            }
            // Prefix "DW" plus three characters; the ID must name an existing external overlap
            // request.
            if ((textBoxIntDWegAnfID.Text.Length != 5) || (textBoxIntDWegAnfID.Text.Substring(0, 2) != "DW"))
            {
                errorProvider.SetError(textBoxIntDWegAnfID, "ID ungültig. DWnnn erwartet. n = 0-9");
                return;
            }
            if (Form1.m_estwRoot.FindExtDWeg(textBoxIntDWegAnfID.Text) < 0)
            {
                errorProvider.SetError(textBoxIntDWegAnfID, "Durchrutschweg-Anforderung mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntDWegAnfID, "");
        }

        /// <summary>
        /// Wired to both direction buttons. The internal IDs and the block track sections belong
        /// to an incoming connection only, so they are shown for IN alone, as GetValuesFromObj
        /// shows them.
        /// </summary>
        private void radioButtonIn_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // When OUT is chosen, radioButtonIn is unchecked and all these boxes are hidden.
            bool bIn = radioButtonIn.Checked;
            groupBoxIntZugstrID.Visible = bIn;
            groupBoxIntRangierstrID.Visible = bIn;
            groupBoxIntBlockabschnittID.Visible = bIn;
            groupBoxIntFlankschutzAnfID.Visible = bIn;
            groupBoxIntDWegAnfID.Visible = bIn;
            groupBoxIntSignalhaltID1.Visible = bIn;
            groupBoxIntSignalhaltID2.Visible = bIn;
            groupBoxIntSignalhaltID3.Visible = bIn;
            groupBoxIntSignalhaltID4.Visible = bIn;
            groupBoxIntSignalhaltID5.Visible = bIn;
            groupBoxBlockGleisfreimeldungen.Visible = bIn;
            // The direction error is cleared once either button is checked; while neither is, an
            // earlier error remains.
            if (radioButtonIn.Checked || radioButtonOut.Checked)
            {
                errorProvider.SetError(radioButtonIn, "");
                errorProvider.SetError(radioButtonOut, "");
            }
        }

        private void checkBoxSelbststellbetrieb_CheckedChanged(object sender, EventArgs e)
        {
            // The check boxes only mark an edit; SetValuesToObj reads their state.
            ValueChanged = true;
        }

        private void checkBoxZuglenkung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxRangierstrasseStartpunkt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxRangierstrasseZielpunkt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxZugstrasseStartpunkt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxZugstrasseZielpunkt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelName_Click(object sender, EventArgs e)
        {
            // Show(this) opens the help window modeless with the panel as owner, so editing can go
            // on while it is open.
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "Name");
            dlg.Show(this);
        }

        private void linkLabelStellbefehl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "Stellbefehl");
            dlg.Show(this);
        }

        private void linkLabelGleisfreimeldung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "Gleisfreimeldung");
            dlg.Show(this);
        }

        private void linkLabelSignalgruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "Signal");
            // This label opens the "Signal" topic, not one named after the list.
            dlg.Show(this);
        }

        private void linkLabelSelbststellbetrieb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "Selbststellbetrieb");
            dlg.Show(this);
        }

        private void linkLabelZuglenkung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "Zuglenkung");
            dlg.Show(this);
        }

        private void linkLabelRangierstrasseStartpunkt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "RangierstrasseStartpunkt");
            dlg.Show(this);
        }

        private void linkLabelRangierstrasseZielpunkt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "RangierstrasseZielpunkt");
            dlg.Show(this);
        }

        private void linkLabelZugstrasseStartpunkt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "ZugstrasseStartpunkt");
            dlg.Show(this);
        }

        private void linkLabelZugstrasseZielpunkt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "ZugstrasseZielpunkt");
            dlg.Show(this);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // false avoids a second tree refresh, since the refresh follows here.
            SetValuesToObj(false);
            // The guard keeps the tree refresh from asking CheckValueChanged of this panel.
            m_bGuiUpdate = true;
            // The guard is set before and cleared after, so it covers only this refresh.
            m_frmForm1.UpdateFahrstrassengruppen();
            m_bGuiUpdate = false;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Reloading from the object discards every pending edit and clears ValueChanged.
            GetValuesFromObj();
            // Same guarded refresh as in buttonApply_Click.
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassengruppen();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Cuts the ID out of a list entry "[ID] Name".
        /// </summary>
        private static string GetIdFromListEntry(object item)
        {
            // Example: "[F001] Gleis 1" gives IndexOf("]") = 5 and Substring(1, 4) = "F001". The
            // entry must start with "[" and hold "]"; without it IndexOf is -1 and Substring
            // throws ArgumentOutOfRangeException.
            string strKey = item.ToString();
            int nEndPos = strKey.IndexOf("]");
            return strKey.Substring(1, (nEndPos - 1));
        }

        /// <summary>
        /// Writes the panel back to the group, field for field as GetValuesFromObj reads it. A
        /// list that GetValuesFromObj rebuilds only for some types is written only for those
        /// types, so a list left over from another group is never stored. bGuiUpdate asks for the
        /// tree refresh afterwards; buttonApply_Click passes false because it refreshes itself.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            // With no bound object nothing is written, but ValueChanged is still cleared at the
            // end.
            if (m_objRef != null)
            {
                // Set before any comparison, so Apply marks the ESTW changed even when nothing
                // differs.
                Form1.EstwChanged = true;
                m_objRef.Name = textBoxName.Text;
                // A new ID is created only when none exists yet, so renaming never changes it.
                if (m_objRef.ID == null)
                {
                    // CreateFahrstrassenId is called only on the first save of a new group.
                    m_objRef.ID = m_objRef.CreateFahrstrassenId();
                }
                m_objRef.Stellbefehl = textBoxStellbefehl.Text;
                m_objRef.SupportSelbstStellbetrieb = checkBoxSelbststellbetrieb.Checked;
                m_objRef.SupportZuglenkung = checkBoxZuglenkung.Checked;
                m_objRef.RgStart = checkBoxRangierstrasseStartpunkt.Checked;
                m_objRef.RgZiel = checkBoxRangierstrasseZielpunkt.Checked;
                m_objRef.ZugStart = checkBoxZugstrasseStartpunkt.Checked;
                m_objRef.ZugZiel = checkBoxZugstrasseZielpunkt.Checked;
                m_objRef.OberleitungExist = checkBoxOberleitungExist.Checked;
                // An unchecked box clears only the Specified flag; GetValuesFromObj shows an
                // unspecified flag as unchecked.
                m_objRef.IsLinksVomGleisSpecified = checkBoxLinksVomGleis.Checked;
                // When unchecked, IsLinksVomGleis keeps its old value; with the Specified flag
                // false the XmlSerializer leaves the attribute out, so the old value is not
                // written.
                if (checkBoxLinksVomGleis.Checked)
                {
                    m_objRef.IsLinksVomGleis = true;
                }
                // ZNEinfahrt, ZNAusfahrt, ZNGegenGleis and the acoustic block report follow the
                // same Specified pattern.
                m_objRef.ZNEinfahrtSpecified = checkBoxEinfahrt.Checked;
                if (checkBoxEinfahrt.Checked)
                {
                    m_objRef.ZNEinfahrt = true;
                }
                m_objRef.ZNAusfahrtSpecified = checkBoxAusfahrt.Checked;
                if (checkBoxAusfahrt.Checked)
                {
                    m_objRef.ZNAusfahrt = true;
                }
                m_objRef.ZNGegenGleisSpecified = checkBoxGegengleis.Checked;
                if (checkBoxGegengleis.Checked)
                {
                    m_objRef.ZNGegenGleis = true;
                }
                m_objRef.AkkustischeVorRueckblockMeldungSpecified = checkBoxAkkustischeVorRueckblockmeldung.Checked;
                if (checkBoxAkkustischeVorRueckblockmeldung.Checked)
                {
                    m_objRef.AkkustischeVorRueckblockMeldung = true;
                }

                // SSB IDs exist only for the four types that show them; the others store null.
                if ((m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal))
                {
                    // Box text is stored as is, including an empty string; only the other types
                    // store null.
                    m_objRef.SSB1 = textBoxSSB1.Text;
                    m_objRef.SSB2 = textBoxSSB2.Text;
                    m_objRef.SSB3 = textBoxSSB3.Text;
                }
                else
                {
                    m_objRef.SSB1 = null;
                    m_objRef.SSB2 = null;
                    m_objRef.SSB3 = null;
                }
                if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse)
                {
                    // Only a Zugstrasse writes these two flags; other types keep whatever they
                    // held.
                    m_objRef.IsAusfahrabschnittZielVerwendung = checkBoxAusfahrabschnittZielVerwendung.Checked;
                    m_objRef.Ausfahrsperrmelder = checkBoxAusfahrsperrmelder.Checked;
                }

                // Index 0 of every list is the "[nicht vorhanden]" placeholder.
                if (listBoxGleisfreimeldung.SelectedIndex > 0)
                {
                    // Any selection above the placeholder gives its ID; index 0 or no selection
                    // (-1) stores null.
                    m_objRef.Gleisfreimeldung = GetIdFromListEntry(listBoxGleisfreimeldung.SelectedItem);
                }
                else
                {
                    m_objRef.Gleisfreimeldung = null;
                }
                ListBox.SelectedIndexCollection gfmIndices = listBoxBlockGleisfreimeldungen.SelectedIndices;
                int nGfm = 0;
                // Sized for all selected rows, then shrunk, because the entry at
                // m_nVhBlockGfmIndex is skipped. Example: selected {0, 3, 5} with
                // m_nVhBlockGfmIndex 0 gives nGfm 2 and an array of two IDs.
                string[] gfms = new string[gfmIndices.Count];
                foreach (int nIndex in gfmIndices)
                {
                    if (nIndex != m_nVhBlockGfmIndex)
                    {
                        gfms[nGfm++] = GetIdFromListEntry(listBoxBlockGleisfreimeldungen.Items[nIndex]);
                    }
                }
                // If nothing, or only the skipped entry, was selected, the list is stored as null
                // rather than an empty array.
                if (nGfm == 0)
                {
                    m_objRef.BlockGleisfreimeldungen = null;
                }
                else
                {
                    Array.Resize(ref gfms, nGfm);
                    m_objRef.BlockGleisfreimeldungen = gfms;
                }

                // Rueckblock is written only for these four types; for the others the stored value
                // is left alone.
                if ((m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang))
                {
                    if (listBoxRueckblock.SelectedIndex > 0)
                    {
                        m_objRef.Rueckblock = GetIdFromListEntry(listBoxRueckblock.SelectedItem);
                    }
                    else
                    {
                        m_objRef.Rueckblock = null;
                    }
                }
                // BlockZustandsSpiegelung uses a different set of four types than Rueckblock.
                if ((m_objRef.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal) ||
                    (m_objRef.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse))
                {
                    if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex > 0)
                    {
                        m_objRef.BlockZustandsSpiegelung = GetIdFromListEntry(listBoxBoxBlockZustandsSpiegelung.SelectedItem);
                    }
                    else
                    {
                        m_objRef.BlockZustandsSpiegelung = null;
                    }
                }

                if (m_objRef.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                {
                    // For a Stellwerksuebergang the signal list holds the train number groups.
                    if (listBoxSignalgruppe.SelectedIndex > 0)
                    {
                        m_objRef.Zugnummer = GetIdFromListEntry(listBoxSignalgruppe.SelectedItem);
                    }
                    else
                    {
                        m_objRef.Zugnummer = null;
                    }
                    // The connection object is created on first save, so the fields below always
                    // have a target.
                    if (m_objRef.ext_STW_Verbindung == null)
                    {
                        m_objRef.ext_STW_Verbindung = new ESTWRootFahrstrassengruppeExt_STW_Verbindung();
                    }
                    ESTWRootFahrstrassengruppeExt_STW_Verbindung extSTW = m_objRef.ext_STW_Verbindung;
                    // If neither button is checked, Direction keeps its previous value, or the
                    // default of a newly created object.
                    if (radioButtonIn.Checked)
                    {
                        extSTW.Direction = ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.IN;
                    }
                    else if (radioButtonOut.Checked)
                    {
                        extSTW.Direction = ESTWRootFahrstrassengruppeExt_STW_VerbindungDirection.OUT;
                    }
                    // Empty boxes are stored as null, so no empty attribute is written.
                    extSTW.ext_FahrstrassengruppenID = string.IsNullOrEmpty(textBoxExtFahrstrGrpID.Text) ? null : textBoxExtFahrstrGrpID.Text;
                    extSTW.Value = string.IsNullOrEmpty(textBoxExtStellwerkGUID.Text) ? null : textBoxExtStellwerkGUID.Text;
                    extSTW.int_ZugstrassenIDREF = string.IsNullOrEmpty(textBoxIntZugstrID.Text) ? null : textBoxIntZugstrID.Text;
                    extSTW.int_BlockabschnittIDREF = string.IsNullOrEmpty(textBoxIntBlockabschnittID.Text) ? null : textBoxIntBlockabschnittID.Text;
                    extSTW.int_RangierstrassenIDREF = string.IsNullOrEmpty(textBoxIntRangierstrID.Text) ? null : textBoxIntRangierstrID.Text;
                    extSTW.int_FlankenschutzIDREF = string.IsNullOrEmpty(textBoxIntFlankschutzAnfID.Text) ? null : textBoxIntFlankschutzAnfID.Text;
                    extSTW.int_DWegIDREF = string.IsNullOrEmpty(textBoxIntDWegAnfID.Text) ? null : textBoxIntDWegAnfID.Text;
                    extSTW.int_SignalHalt1 = string.IsNullOrEmpty(textBoxIntSignalhaltID1.Text) ? null : textBoxIntSignalhaltID1.Text;
                    extSTW.int_SignalHalt2 = string.IsNullOrEmpty(textBoxIntSignalhaltID2.Text) ? null : textBoxIntSignalhaltID2.Text;
                    extSTW.int_SignalHalt3 = string.IsNullOrEmpty(textBoxIntSignalhaltID3.Text) ? null : textBoxIntSignalhaltID3.Text;
                    extSTW.int_SignalHalt4 = string.IsNullOrEmpty(textBoxIntSignalhaltID4.Text) ? null : textBoxIntSignalhaltID4.Text;
                    extSTW.int_SignalHalt5 = string.IsNullOrEmpty(textBoxIntSignalhaltID5.Text) ? null : textBoxIntSignalhaltID5.Text;
                }
                else
                {
                    // A new SignalgruppeType replaces the old one; the placeholder stores
                    // KeineSignalGruppe with a null Item.
                    m_objRef.FirstSignalgruppe = new SignalgruppeType();
                    // The placeholder at index 0 or no selection takes the else branch, which
                    // stores KeineSignalGruppe.
                    if (listBoxSignalgruppe.SelectedIndex > 0)
                    {
                        m_objRef.FirstSignalgruppe.Item = GetIdFromListEntry(listBoxSignalgruppe.SelectedItem);
                        m_objRef.FirstSignalgruppe.ItemElementName = ItemChoiceType2.SignalGruppeREF;
                    }
                    else
                    {
                        m_objRef.FirstSignalgruppe.ItemElementName = ItemChoiceType2.KeineSignalGruppe;
                        m_objRef.FirstSignalgruppe.Item = null;
                    }
                }

                // The installation direction comes from the icon chosen in the group view.
                m_objRef.Einbaurichtung = Program.m_mainForm.spurGruppenAnsicht.CurrentIcon;

                // Callers that refresh themselves pass false; the guard again covers only the
                // refresh.
                if (bGuiUpdate)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateFahrstrassengruppen();
                    m_bGuiUpdate = false;
                }
                // Runs after a possible new ID from CreateFahrstrassenId; the message goes on
                // textBoxName.
                if (!m_objRef.IsUniqueID())
                {
                    errorProvider.SetError(textBoxName, "ID ist nicht eindeutig");
                }
            }
            // Cleared only here, after the write, so CheckValueChanged sees no pending edit.
            ValueChanged = false;
        }
    }
}
