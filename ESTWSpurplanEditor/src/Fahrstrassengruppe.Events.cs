/*
 * Event handlers for the Fahrstrassengruppe editor control. Almost every edit sets ValueChanged,
 * so the control records that it holds unsaved input. ID text boxes are checked as the user types:
 * first the format, then whether the ID exists in the shared Form1.m_estwRoot. The result is shown
 * through errorProvider rather than by blocking input. List box handlers decide whether a
 * selection counts as valid and enable the matching Goto button, whose click parses a bracketed
 * key from the item text and hands it to m_frmForm1.SelectTreeView. Link labels and radio-button
 * double-clicks open a HelpDialog topic, and the Validating handlers cancel focus changes when a
 * field fails its regular expression.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class Fahrstrassengruppe : UserControl, IGuiChangeObj
    {
        // Events :: Fahrstrassengruppe

        private void textBoxIntSignalhaltID1_TextChanged(object sender, EventArgs e)
        {
            // Set before any check, so clearing the field or typing an invalid ID still counts as
            // a modification.
            ValueChanged = true;
            // An empty box means the optional signal slot is unused, so any leftover error icon is
            // removed and no lookup is done.
            if (string.IsNullOrEmpty(textBoxIntSignalhaltID1.Text))
            {
                errorProvider.SetError(textBoxIntSignalhaltID1, "");
                return;
            }
            // Only the length of four and the leading "S" are tested here. For example "S012"
            // passes on to the lookup, "S12" fails on length and "X012" fails on the prefix.
            if ((textBoxIntSignalhaltID1.Text.Length != 4) || (textBoxIntSignalhaltID1.Text.Substring(0, 1) != "S"))
            {
                errorProvider.SetError(textBoxIntSignalhaltID1, "ID ungültig. Snnn erwartet. n = 0-9");
                return;
            }
            // A negative result from FindSignal means the signal is not found in the loaded root,
            // so the ID is well formed but refers to nothing.
            if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID1.Text) < 0)
            {
                errorProvider.SetError(textBoxIntSignalhaltID1, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            // Reached only after both the format check and the lookup succeeded, so it clears any
            // message left from earlier keystrokes.
            errorProvider.SetError(textBoxIntSignalhaltID1, "");
        }

        /// <summary>
        /// Same three-stage check as the first signal-halt box: an empty box clears the error, then
        /// the format is tested, then existence through FindSignal.
        /// </summary>
        private void textBoxIntSignalhaltID2_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxIntSignalhaltID2.Text))
            {
                errorProvider.SetError(textBoxIntSignalhaltID2, "");
                return;
            }
            if ((textBoxIntSignalhaltID2.Text.Length != 4) || (textBoxIntSignalhaltID2.Text.Substring(0, 1) != "S"))
            {
                errorProvider.SetError(textBoxIntSignalhaltID2, "ID ungültig. Snnn erwartet. n = 0-9");
                return;
            }
            if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID2.Text) < 0)
            {
                errorProvider.SetError(textBoxIntSignalhaltID2, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntSignalhaltID2, "");
        }

        /// <summary>
        /// Same check as the first signal-halt box, applied to the third slot.
        /// </summary>
        private void textBoxIntSignalhaltID3_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxIntSignalhaltID3.Text))
            {
                errorProvider.SetError(textBoxIntSignalhaltID3, "");
                return;
            }
            if ((textBoxIntSignalhaltID3.Text.Length != 4) || (textBoxIntSignalhaltID3.Text.Substring(0, 1) != "S"))
            {
                errorProvider.SetError(textBoxIntSignalhaltID3, "ID ungültig. Snnn erwartet. n = 0-9");
                return;
            }
            if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID3.Text) < 0)
            {
                errorProvider.SetError(textBoxIntSignalhaltID3, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntSignalhaltID3, "");
        }

        /// <summary>
        /// Same check as the first signal-halt box, applied to the fourth slot.
        /// </summary>
        private void textBoxIntSignalhaltID4_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxIntSignalhaltID4.Text))
            {
                errorProvider.SetError(textBoxIntSignalhaltID4, "");
                return;
            }
            if ((textBoxIntSignalhaltID4.Text.Length != 4) || (textBoxIntSignalhaltID4.Text.Substring(0, 1) != "S"))
            {
                errorProvider.SetError(textBoxIntSignalhaltID4, "ID ungültig. Snnn erwartet. n = 0-9");
                return;
            }
            if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID4.Text) < 0)
            {
                errorProvider.SetError(textBoxIntSignalhaltID4, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntSignalhaltID4, "");
        }

        /// <summary>
        /// Same check as the first signal-halt box, applied to the fifth slot.
        /// </summary>
        private void textBoxIntSignalhaltID5_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxIntSignalhaltID5.Text))
            {
                errorProvider.SetError(textBoxIntSignalhaltID5, "");
                return;
            }
            if ((textBoxIntSignalhaltID5.Text.Length != 4) || (textBoxIntSignalhaltID5.Text.Substring(0, 1) != "S"))
            {
                errorProvider.SetError(textBoxIntSignalhaltID5, "ID ungültig. Snnn erwartet. n = 0-9");
                return;
            }
            if (Form1.m_estwRoot.FindSignal(textBoxIntSignalhaltID5.Text) < 0)
            {
                errorProvider.SetError(textBoxIntSignalhaltID5, "Signal mit dieser ID in diesem Stellwerk nicht vorhanden");
                return;
            }
            errorProvider.SetError(textBoxIntSignalhaltID5, "");
        }

        private void linkLabelExtFahrstrGrpID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help topic is looked up by the control type plus a topic key. Show(this) opens
            // the dialog modeless and owned by this control, so the editor stays usable while it
            // is open.
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "ExtFahrstrGrpID");
            dlg.Show(this);
        }

        private void linkLabelExtStellwerkGUID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "ExtStellwerkGUID");
            dlg.Show(this);
        }

        /// <summary>
        /// MouseDown reports the click count, so Clicks == 2 catches a double-click. A single click
        /// only changes the radio selection and opens no help.
        /// </summary>
        private void radioButtonOut_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 2)
            {
                HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "DirectionOUT");
                dlg.Show(this);
            }
        }

        private void radioButtonIn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 2)
            {
                HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "DirectionIN");
                dlg.Show(this);
            }
        }

        private void linkLabelIntZugstrID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntZugstrID");
            dlg.Show(this);
        }

        private void linkLabelIntBlockabschnittID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntBlockabschnittID");
            dlg.Show(this);
        }

        private void linkLabelIntRangierstrID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntRangierstrID");
            dlg.Show(this);
        }

        private void linkLabelIntFlankschutzAnfID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntFlankschutzAnfID");
            dlg.Show(this);
        }

        private void linkLabelIntDWegAnfID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntDWegAnfID");
            dlg.Show(this);
        }

        private void linkLabelIntSignalhaltID1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // All five signal-halt link labels open this same shared topic.
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntSignalhaltID");
            dlg.Show(this);
        }

        private void linkLabelIntSignalhaltID2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntSignalhaltID");
            dlg.Show(this);
        }

        private void linkLabelIntSignalhaltID3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntSignalhaltID");
            dlg.Show(this);
        }

        private void linkLabelIntSignalhaltID4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntSignalhaltID");
            dlg.Show(this);
        }

        private void linkLabelIntSignalhaltID5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "IntSignalhaltID");
            dlg.Show(this);
        }

        /// <summary>
        /// Three cases are handled. Index 0 is a valid choice with nothing to navigate to, so the
        /// error clears but Goto stays disabled. A positive index enables Goto. Index -1 (no
        /// selection) falls through to the "Auswahl fehlt" error.
        /// </summary>
        private void listBoxSignalgruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxSignalgruppe.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
                buttonGoto.Enabled = false;
                return;
            }
            if (listBoxSignalgruppe.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
                buttonGoto.Enabled = true;
                return;
            }
            errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
            buttonGoto.Enabled = false;
        }

        /// <summary>
        /// Same three-way rule as the Signalgruppe list: index 0 is accepted without navigation, a
        /// positive index enables buttonGoto3, and no selection is flagged.
        /// </summary>
        private void listBoxGleisfreimeldung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxGleisfreimeldung.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldung, "");
                buttonGoto3.Enabled = false;
                return;
            }
            if (listBoxGleisfreimeldung.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldung, "");
                buttonGoto3.Enabled = true;
                return;
            }
            errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
            buttonGoto3.Enabled = false;
        }

        /// <summary>
        /// Unlike the two lists above, any selection here enables buttonGoto2, including index 0.
        /// Only -1 is treated as missing.
        /// </summary>
        private void listBoxBoxBlockZustandsSpiegelung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxBoxBlockZustandsSpiegelung.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "");
                buttonGoto2.Enabled = true;
                return;
            }
            errorProvider.SetError(listBoxBoxBlockZustandsSpiegelung, "Auswahl fehlt");
            buttonGoto2.Enabled = false;
        }

        private void linkErlaubnisGruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "ErlaubnisGruppeID");
            dlg.Show(this);
        }

        private void linkLabelAkkustischeVorRueckblockmeldung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "AkkustischerVorRueckblock");
            dlg.Show(this);
        }

        private void checkBoxAkkustischeVorRueckblockmeldung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Shared Validating handler: the control comes from sender, so several edit fields can use
        /// it. The allowed set is whatever m_ValidateInputs matches. Setting Cancel keeps focus in
        /// the field until its text passes.
        /// </summary>
        private void ValidatingEditfelder(object sender, CancelEventArgs e)
        {
            Match m = m_ValidateInputs.Match((sender as Control).Text);
            if (!m.Success)
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Variant using m_ValidateInputsGr. Its message lists digits, upper-case letters and
        /// underscore, without lower case.
        /// </summary>
        private void ValidatingEditfelderGr(object sender, CancelEventArgs e)
        {
            Match m = m_ValidateInputsGr.Match((sender as Control).Text);
            if (!m.Success)
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Variant using m_validateGuid. Its message lists hexadecimal digits and the hyphen.
        /// </summary>
        private void ValidatingGuiDfelder(object sender, CancelEventArgs e)
        {
            Match m = m_validateGuid.Match((sender as Control).Text);
            if (!m.Success)
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-F a-f und das - Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reacting to EnabledChanged keeps the icon in step with Enabled, whichever handler
        /// toggles the button.
        /// </summary>
        private void buttonGoto_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto.Enabled == true)
            {
                buttonGoto.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// The item text must begin with "[" and contain "]". The text between them is the tree
        /// key. For example "[S012] x" gives IndexOf("]") = 5, and Substring(1, 4) yields "S012".
        /// This handler relies on the button being enabled only while an item is selected.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            string strKey = listBoxSignalgruppe.SelectedItem.ToString();
            int nEndPos = strKey.IndexOf("]");
            m_frmForm1.SelectTreeView(strKey.Substring(1, (nEndPos - 1)));
        }

        private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto2.Enabled == true)
            {
                buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Same bracket parsing as buttonGoto_Click, applied to the block list. That list enables
        /// its button for any selection, including index 0.
        /// </summary>
        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            string strKey = listBoxBoxBlockZustandsSpiegelung.SelectedItem.ToString();
            int nEndPos = strKey.IndexOf("]");
            m_frmForm1.SelectTreeView(strKey.Substring(1, (nEndPos - 1)));
        }

        private void buttonGoto3_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto3.Enabled == true)
            {
                buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Guarded by SelectedIndex &gt; 0, so a click with index 0 or no selection does nothing.
        /// This matches the enable rule of the Gleisfreimeldung list.
        /// </summary>
        private void buttonGoto3_Click(object sender, EventArgs e)
        {
            if (listBoxGleisfreimeldung.SelectedIndex > 0)
            {
                string strKey = listBoxGleisfreimeldung.SelectedItem.ToString();
                int nEndPos = strKey.IndexOf("]");
                m_frmForm1.SelectTreeView(strKey.Substring(1, (nEndPos - 1)));
            }
        }

        /// <summary>
        /// Checkboxes only mark the control as modified; they carry no validation.
        /// </summary>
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
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "Ausfahrabschnitt");
            dlg.Show(this);
        }

        private void linkLabelAusfahrsperrmelder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "Ausfahrsperrmelder");
            dlg.Show(this);
        }

        private void checkBoxLinksVomGleis_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelLinksVomGleis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "LinksVomGleis");
            dlg.Show(this);
        }

        /// <summary>
        /// Same rule as the Signalgruppe list, written as nested branches: any selection clears the
        /// error, but only a positive index enables buttonRueckblock. -1 sets "Auswahl fehlt".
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

        private void linkLabelRueckblock_Click(object sender, EventArgs e)
        {
            // This help topic and BlockGleisfreimeldungen are looked up under the Streckengruppe
            // type, not this control's type, so their text comes from that control's help entries.
            HelpDialog dlg = new HelpDialog(typeof(Streckengruppe), "Rueckblock");
            dlg.Show(this);
        }

        /// <summary>
        /// Same "[key]" parsing as the other Goto buttons. It runs only when the button is enabled,
        /// which requires a positive selected index.
        /// </summary>
        private void buttonRueckblock_Click(object sender, EventArgs e)
        {
            string strKey = listBoxRueckblock.SelectedItem.ToString();
            int nEndPos = strKey.IndexOf("]");
            m_frmForm1.SelectTreeView(strKey.Substring(1, (nEndPos - 1)));
        }

        private void buttonRueckblock_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonRueckblock.Enabled == true)
            {
                buttonRueckblock.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonRueckblock.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// This list allows several selections. "[nicht vorhanden]" must not be combined with real
        /// entries. SelectedItems[0] is the lowest selected index, so if that item is the
        /// placeholder and more items are selected, the whole selection is reset to the single
        /// index m_nVhBlockGfmIndex.
        /// </summary>
        private void listBoxBlockGleisfreimeldungen_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            ListBox.SelectedObjectCollection selItems = listBoxBlockGleisfreimeldungen.SelectedItems;
            if ((selItems != null) && (selItems.Count > 1) && ((string)selItems[0] == "[nicht vorhanden]"))
            {
                // Clear comes first, because assigning SelectedIndex on a multi-select list adds
                // to the existing selection. For example, with indexes 0 and 3 selected, the
                // selection becomes just m_nVhBlockGfmIndex. The reset can raise this event again,
                // but then one item is selected and the branch is skipped.
                listBoxBlockGleisfreimeldungen.SelectedItems.Clear();
                listBoxBlockGleisfreimeldungen.SelectedIndex = m_nVhBlockGfmIndex;
            }
            // Any non-empty selection is accepted, including the placeholder on its own.
            if ((listBoxBlockGleisfreimeldungen.SelectedItems != null) && (listBoxBlockGleisfreimeldungen.SelectedItems.Count > 0))
            {
                errorProvider.SetError(listBoxBlockGleisfreimeldungen, "");
                return;
            }
            errorProvider.SetError(listBoxBlockGleisfreimeldungen, "Auswahl fehlt");
        }


        private void linkLabelBlockGleisfreimeldungen_Click(object sender, EventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Streckengruppe), "BlockGleisfreimeldungen");
            dlg.Show(this);
        }

        /// <summary>
        /// The ID prefix picks the lookup. "Z" goes to FindZugstrasse, "BA" to FindBlockabschnitt
        /// and "R" to FindRangierstrasse. For example "BA012" is checked as a block section, while
        /// "B12" matches no prefix and gets the format error. Unlike the signal boxes, no length is
        /// checked here.
        /// </summary>
        private void textBoxSSB1_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxSSB1.Text))
            {
                errorProvider.SetError(textBoxSSB1, "");
                return;
            }

            // The three prefixes cannot overlap, since "BA" starts with B, so the order of these
            // branches does not change which lookup runs.
            if (textBoxSSB1.Text.StartsWith("Z"))
            {
                if (Form1.m_estwRoot.FindZugstrasse(textBoxSSB1.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB1, "Zugstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else if (textBoxSSB1.Text.StartsWith("BA"))
            {
                if (Form1.m_estwRoot.FindBlockabschnitt(textBoxSSB1.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB1, "Blockabschnitt mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else if (textBoxSSB1.Text.StartsWith("R"))
            {
                if (Form1.m_estwRoot.FindRangierstrasse(textBoxSSB1.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB1, "Rangierstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else
            {
                errorProvider.SetError(textBoxSSB1, "ID ungültig. Znnnn oder BAnnn erwartet. n = 0-9");
                return;
            }

            // Reached only when the lookup for the matching prefix found the ID; a failed lookup
            // or an unknown prefix returns earlier.
            errorProvider.SetError(textBoxSSB1, "");
        }

        /// <summary>
        /// Same prefix dispatch and lookups as textBoxSSB1, applied to the second entry.
        /// </summary>
        private void textBoxSSB2_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxSSB2.Text))
            {
                errorProvider.SetError(textBoxSSB2, "");
                return;
            }
            
            if (textBoxSSB2.Text.StartsWith("Z"))
            {
                if (Form1.m_estwRoot.FindZugstrasse(textBoxSSB2.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB2, "Zugstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else if (textBoxSSB2.Text.StartsWith("BA"))
            {
                if (Form1.m_estwRoot.FindBlockabschnitt(textBoxSSB2.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB2, "Blockabschnitt mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else if (textBoxSSB2.Text.StartsWith("R"))
            {
                if (Form1.m_estwRoot.FindRangierstrasse(textBoxSSB2.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB2, "Rangierstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else
            {
                errorProvider.SetError(textBoxSSB2, "ID ungültig. Znnnn oder BAnnn erwartet. n = 0-9");
                return;
            }

            errorProvider.SetError(textBoxSSB2, "");
        }

        /// <summary>
        /// Same prefix dispatch and lookups as textBoxSSB1, applied to the third entry.
        /// </summary>
        private void textBoxSSB3_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (string.IsNullOrEmpty(textBoxSSB3.Text))
            {
                errorProvider.SetError(textBoxSSB3, "");
                return;
            }

            if (textBoxSSB3.Text.StartsWith("Z"))
            {
                if (Form1.m_estwRoot.FindZugstrasse(textBoxSSB3.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB3, "Zugstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else if (textBoxSSB3.Text.StartsWith("BA"))
            {
                if (Form1.m_estwRoot.FindBlockabschnitt(textBoxSSB3.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB3, "Blockabschnitt mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else if (textBoxSSB3.Text.StartsWith("R"))
            {
                if (Form1.m_estwRoot.FindRangierstrasse(textBoxSSB3.Text) < 0)
                {
                    errorProvider.SetError(textBoxSSB3, "Rangierstrasse mit dieser ID in diesem Stellwerk nicht vorhanden");
                    return;
                }
            }
            else
            {
                errorProvider.SetError(textBoxSSB3, "ID ungültig. Znnnn oder BAnnn erwartet. n = 0-9");
                return;
            }

            errorProvider.SetError(textBoxSSB3, "");
        }

        private void linkLabelSSB1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "FahrstrID");
            dlg.Show(this);
        }

        private void linkLabelSSB2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "FahrstrID");
            dlg.Show(this);
        }

        private void linkLabelSSB3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "FahrstrID");
            dlg.Show(this);
        }

        /// <summary>
        /// When focus leaves the name field and the Stellbefehl field is still empty, the name is
        /// copied over. Existing text is never overwritten.
        /// </summary>
        private void textBoxName_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxStellbefehl.Text))
            {
                textBoxStellbefehl.Text = textBoxName.Text;
            }
        }

        /// <summary>
        /// Mirror of textBoxName_Leave. Whichever field is filled first seeds the other one, but
        /// only while the other is blank.
        /// </summary>
        private void textBoxStellbefehl_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxName.Text))
            {
                textBoxName.Text = textBoxStellbefehl.Text;
            }
        }

        /// <summary>
        /// Direction and track checkboxes only flag the control as changed; their values are read
        /// elsewhere.
        /// </summary>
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
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "ZNDrucktext");
            dlg.Show(this);
        }

        private void linkLabelOberleitungExist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrstrassengruppe), "OberleitungExist");
            dlg.Show(this);
        }

        private void checkBoxOberleitungExist_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }
    }
}
