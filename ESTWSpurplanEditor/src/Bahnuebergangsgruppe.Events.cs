/*
 * Event handlers for the Bahnuebergangsgruppe user control. Every input change sets ValueChanged
 * and refreshes the errorProvider message for the changed control. The goto buttons take the name
 * between the leading '[' and the first ']' of the selected list entry and pass it to
 * m_frmForm1.SelectTreeView, and their background image follows their Enabled state. The two
 * Loksteuerung buttons open GleisParameterLoksteuerungDlg on the first segment of a Teilgleis
 * array. GetSegmente splits that array at IsSegmentgrenze markers, and CreateSegmente joins the
 * segments back together with new markers before the result is written to m_objRef.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTWSpurplanEditor.Properties;

namespace ESTWSpurplanEditor
{
    public partial class Bahnuebergangsgruppe : UserControl, IGuiChangeObj
    {
        /// <summary>
        /// Opens the help for topic "Signale" with Show(this), so the dialog is modeless and owned
        /// by this control; the handler returns at once and does not wait for it to close.
        /// </summary>
        private void linkLabelSignalgruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Bahnuebergangsgruppe), "Signale");
            hlpDlg.Show(this);
        }

        /// <summary>
        /// The speed field is checked only while its group box is enabled. Once the group is
        /// disabled, any earlier message is cleared so a field the user cannot edit shows no error.
        /// When enabled, the checks run in order: an empty text gives "missing", then
        /// ESTWRootWeichengruppe.IsValidKmhMax decides whether the value is accepted.
        /// </summary>
        private void textBoxKmhMaxGeradeGleis2_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (groupBoxKmhMaxGeradeGleis2.Enabled)
            {
                if (textBoxKmhMaxGeradeGleis2.Text.Length == 0)
                {
                    errorProvider.SetError(textBoxKmhMaxGeradeGleis2, "Eingabewert fehlt");
                }
                else if (!ESTWRootWeichengruppe.IsValidKmhMax(textBoxKmhMaxGeradeGleis2.Text))
                {
                    errorProvider.SetError(textBoxKmhMaxGeradeGleis2, "Ungültiger Zahlenwert (richtig n >= 0)");
                }
                else
                {
                    errorProvider.SetError(textBoxKmhMaxGeradeGleis2, "");
                }
            }
            else
            {
                errorProvider.SetError(textBoxKmhMaxGeradeGleis2, "");
            }
        }

        /// <summary>
        /// The km text only has to be non-empty; any content at all clears the error.
        /// </summary>
        private void textBoxkmText_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (string.IsNullOrEmpty(textBoxkmText.Text))
            {
                errorProvider.SetError(textBoxkmText, "Eingabewert fehlt");
            }
            else
            {
                errorProvider.SetError(textBoxkmText, "");
            }
        }

        /// <summary>
        /// Index 0 and any index above 0 both clear the error, so "Auswahl fehlt" appears only when
        /// SelectedIndex is -1, meaning nothing is selected.
        /// </summary>
        private void listBoxSignalgruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxSignalgruppe.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
                return;
            }

            if (listBoxSignalgruppe.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxSignalgruppe, "");
            }
            else
            {
                errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// The list entry is expected to start with '[' and to contain ']', and an item must be
        /// selected. For example, "[G12] text" gives IndexOf = 4 and Substring(1, 3) = "G12", which
        /// is the key handed to the tree view.
        /// </summary>
        private void buttonGoto3_Click(object sender, EventArgs e)
        {
            string strGleisName = listBoxGleisfreimeldungGleis2.SelectedItem.ToString();
            int end = strGleisName.IndexOf("]");
            m_frmForm1.SelectTreeView(strGleisName.Substring(1, end - 1));
        }

        /// <summary>
        /// Keeps the button image in step with Enabled: GoLtrHS when enabled, GoLtrHSDiabled when
        /// disabled. The HW port validation handlers switch Enabled, and this handler reacts to
        /// that.
        /// </summary>
        private void buttonGoto3_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto3.Enabled)
                buttonGoto3.BackgroundImage = Resources.GoLtrHS;
            else
                buttonGoto3.BackgroundImage = Resources.GoLtrHSDiabled;
        }

        /// <summary>
        /// Same rule as the Signalgruppe list: only SelectedIndex -1 produces "Auswahl fehlt", and
        /// every real selection, index 0 included, clears it.
        /// </summary>
        private void listBoxEinschaltungGFM_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxEinschaltungGFM.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxEinschaltungGFM, "");
                return;
            }

            if (listBoxEinschaltungGFM.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxEinschaltungGFM, "");
            }
            else
            {
                errorProvider.SetError(listBoxEinschaltungGFM, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Same selection rule as above, applied to the contact list for Gleis 1.
        /// </summary>
        private void listBoxEinschaltungKontakt_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxEinschaltungKontakt.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxEinschaltungKontakt, "");
                return;
            }

            if (listBoxEinschaltungKontakt.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxEinschaltungKontakt, "");
            }
            else
            {
                errorProvider.SetError(listBoxEinschaltungKontakt, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Modeless help for topic "GFM_EIN".
        /// </summary>
        private void linkLabelGFMEIN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Bahnuebergangsgruppe), "GFM_EIN");
            hlpDlg.Show(this);
        }

        /// <summary>
        /// Modeless help for topic "Kontakt_EIN".
        /// </summary>
        private void linkLabelKontaktEIN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Bahnuebergangsgruppe), "Kontakt_EIN");
            hlpDlg.Show(this);
        }

        /// <summary>
        /// Checks the Gleis 1 command in a fixed order, and the first failure decides the message:
        /// empty, not all upper case, not unique according to m_objRef.IsUniqueStellbefehl, equal
        /// to the BÜ command in textBoxStellbefehl, equal to the Gleis 2 command. Only this box's
        /// error is updated here; the Gleis 2 box is re-checked only by its own TextChanged.
        /// </summary>
        private void textBoxStellbefehlGleis1_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (textBoxStellbefehlGleis1.Text.Length == 0)
            {
                errorProvider.SetError(textBoxStellbefehlGleis1, "Eingabewert fehlt");
            }
            else if (textBoxStellbefehlGleis1.Text != textBoxStellbefehlGleis1.Text.ToUpper())
            {
                errorProvider.SetError(textBoxStellbefehlGleis1, "Nur Großschreibung für Stellbefehl erlaubt");
            }
            else if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehlGleis1.Text))
            {
                errorProvider.SetError(textBoxStellbefehlGleis1, "Stellbefehl ist nicht eindeutig");
            }
            else if (textBoxStellbefehlGleis1.Text == textBoxStellbefehl.Text)
            {
                errorProvider.SetError(textBoxStellbefehlGleis1, "Stellbefehl Gleis muss sich vom Stellbefehl BÜ unterscheiden");
            }
            else if (textBoxStellbefehlGleis1.Text == textBoxStellbefehlGleis2.Text)
            {
                errorProvider.SetError(textBoxStellbefehlGleis1, "Stellbefehl Gleis 1 muss sich vom Stellbefehl Gleis 2 unterscheiden");
            }
            else
            {
                errorProvider.SetError(textBoxStellbefehlGleis1, "");
            }
        }

        /// <summary>
        /// Mirror of the Gleis 1 check with the same order of rules. The final comparison is
        /// against the Gleis 1 box, and only the Gleis 2 box's error is set.
        /// </summary>
        private void textBoxStellbefehlGleis2_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (textBoxStellbefehlGleis2.Text.Length == 0)
            {
                errorProvider.SetError(textBoxStellbefehlGleis2, "Eingabewert fehlt");
            }
            else if (textBoxStellbefehlGleis2.Text != textBoxStellbefehlGleis2.Text.ToUpper())
            {
                errorProvider.SetError(textBoxStellbefehlGleis2, "Nur Großschreibung für Stellbefehl erlaubt");
            }
            else if (!m_objRef.IsUniqueStellbefehl(textBoxStellbefehlGleis2.Text))
            {
                errorProvider.SetError(textBoxStellbefehlGleis2, "Stellbefehl ist nicht eindeutig");
            }
            else if (textBoxStellbefehlGleis2.Text == textBoxStellbefehl.Text)
            {
                errorProvider.SetError(textBoxStellbefehlGleis2, "Stellbefehl Gleis muss sich vom Stellbefehl BÜ unterscheiden");
            }
            else if (textBoxStellbefehlGleis1.Text == textBoxStellbefehlGleis2.Text)
            {
                errorProvider.SetError(textBoxStellbefehlGleis2, "Stellbefehl Gleis 2 muss sich vom Stellbefehl Gleis 1 unterscheiden");
            }
            else
            {
                errorProvider.SetError(textBoxStellbefehlGleis2, "");
            }
        }

        /// <summary>
        /// Both Gleis command links open the same help topic, "Stellbefehl_Gleis".
        /// </summary>
        private void linkLabelStellbefehlGleis1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Bahnuebergangsgruppe), "Stellbefehl_Gleis");
            hlpDlg.Show(this);
        }

        private void linkLabelStellbefehlGleis2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Bahnuebergangsgruppe), "Stellbefehl_Gleis");
            hlpDlg.Show(this);
        }

        /// <summary>
        /// Modeless help for topic "Lupendarstellung".
        /// </summary>
        private void linkLabelLupenDarstellung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Bahnuebergangsgruppe), "Lupendarstellung");
            hlpDlg.Show(this);
        }

        /// <summary>
        /// The checkbox handlers only mark the editor as changed; no validation depends on these
        /// values here.
        /// </summary>
        private void checkBoxIsSelbstblockGleis1_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxIsSelbstblockGleis2_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxIsStrecke_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Same '[' … ']' extraction as buttonGoto3_Click, taken from the selected Schranke 2 HW
        /// port entry.
        /// </summary>
        private void buttonGotoSchranke2_Click(object sender, EventArgs e)
        {
            string strHWPort = listBoxHWPortSchranke2.SelectedItem.ToString();
            int end = strHWPort.IndexOf("]");
            m_frmForm1.SelectTreeView(strHWPort.Substring(1, end - 1));
        }

        /// <summary>
        /// Reads the selected entry of listBoxHWPortStrassensignal1 and navigates to the name
        /// inside its brackets.
        /// </summary>
        private void buttonGotoStrSigSchranken_Click(object sender, EventArgs e)
        {
            string strHWPort = listBoxHWPortStrassensignal1.SelectedItem.ToString();
            int end = strHWPort.IndexOf("]");
            m_frmForm1.SelectTreeView(strHWPort.Substring(1, end - 1));
        }

        /// <summary>
        /// Image swap for the Schranke 2 goto button, matching its Enabled state.
        /// </summary>
        private void buttonGotoSchranke2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoSchranke2.Enabled)
                buttonGotoSchranke2.BackgroundImage = Resources.GoLtrHS;
            else
                buttonGotoSchranke2.BackgroundImage = Resources.GoLtrHSDiabled;
        }
        /// <summary>
        /// Attached under the StrSigSchranken name, but it reads and updates
        /// buttonGotoStrassensignal1.
        /// </summary>
        private void buttonGotoStrSigSchranken_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoStrassensignal1.Enabled)
                buttonGotoStrassensignal1.BackgroundImage = Resources.GoLtrHS;
            else
                buttonGotoStrassensignal1.BackgroundImage = Resources.GoLtrHSDiabled;
        }

        /// <summary>
        /// HW port validation, shared by all six port lists. "Auswahl fehlt" is shown only when
        /// none of the six lists has a selection, so one chosen port anywhere is enough. If this
        /// list has an index above 0 and the six characters after the first one are reported as not
        /// unique by IsUniqueHwPort, the duplicate error is shown but goto stays enabled so the
        /// user can jump to the other use. In every other case the error is cleared, and goto is
        /// enabled only for an index above 0.
        /// </summary>
        private void listBoxHWPortSchranke2_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if ((listBoxHWPortStrassensignal2.SelectedIndex == -1) &&
                (listBoxHWPortSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortStrassensignal1.SelectedIndex == -1))
            {
                errorProvider.SetError(listBoxHWPortSchranke2, "Auswahl fehlt");
                buttonGotoSchranke2.Enabled = false;
            }
            else
            {
                // The port key is always Substring(1, 6), so selected items must be at least seven
                // characters long. For example, "[ABCDEF] …" gives "ABCDEF". Index 0 skips the
                // uniqueness check completely.
                if ((listBoxHWPortSchranke2.SelectedIndex > 0) && !m_objRef.IsUniqueHwPort(listBoxHWPortSchranke2.SelectedItem.ToString().Substring(1, 6)))
                {
                    errorProvider.SetError(listBoxHWPortSchranke2, "HWPort wird mehrfach verwendet");
                    buttonGotoSchranke2.Enabled = true;
                }
                else
                {
                    errorProvider.SetError(listBoxHWPortSchranke2, "");
                    if (listBoxHWPortSchranke2.SelectedIndex > 0)
                        buttonGotoSchranke2.Enabled = true;
                    else
                        buttonGotoSchranke2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same six-list rule as listBoxHWPortSchranke2_SelectedValueChanged, applied to the
        /// Strassensignal 1 list and its goto button.
        /// </summary>
        private void listBoxHWPortStrassensignal1_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if ((listBoxHWPortStrassensignal2.SelectedIndex == -1) &&
                (listBoxHWPortSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortStrassensignal1.SelectedIndex == -1))
            {
                errorProvider.SetError(listBoxHWPortStrassensignal1, "Auswahl fehlt");
                buttonGotoStrassensignal1.Enabled = false;
            }
            else
            {
                if ((listBoxHWPortStrassensignal1.SelectedIndex > 0) && !m_objRef.IsUniqueHwPort(listBoxHWPortStrassensignal1.SelectedItem.ToString().Substring(1, 6)))
                {
                    errorProvider.SetError(listBoxHWPortStrassensignal1, "HWPort wird mehrfach verwendet");
                    buttonGotoStrassensignal1.Enabled = true;
                }
                else
                {
                    errorProvider.SetError(listBoxHWPortStrassensignal1, "");
                    if (listBoxHWPortStrassensignal1.SelectedIndex > 0)
                        buttonGotoStrassensignal1.Enabled = true;
                    else
                        buttonGotoStrassensignal1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same six-list rule, applied to the Schranke 1 list and buttonGotoSchranke1.
        /// </summary>
        private void listBoxHWPortSchranke1_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if ((listBoxHWPortStrassensignal2.SelectedIndex == -1) &&
                (listBoxHWPortSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortStrassensignal1.SelectedIndex == -1))
            {
                errorProvider.SetError(listBoxHWPortSchranke1, "Auswahl fehlt");
                buttonGotoSchranke1.Enabled = false;
            }
            else
            {
                if ((listBoxHWPortSchranke1.SelectedIndex > 0) && !m_objRef.IsUniqueHwPort(listBoxHWPortSchranke1.SelectedItem.ToString().Substring(1, 6)))
                {
                    errorProvider.SetError(listBoxHWPortSchranke1, "HWPort wird mehrfach verwendet");
                    buttonGotoSchranke1.Enabled = true;
                }
                else
                {
                    errorProvider.SetError(listBoxHWPortSchranke1, "");
                    if (listBoxHWPortSchranke1.SelectedIndex > 0)
                        buttonGotoSchranke1.Enabled = true;
                    else
                        buttonGotoSchranke1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Navigates to the bracketed name of the selected Schranke 1 port. The button is enabled
        /// only for an index above 0, so an item is selected when it is clicked.
        /// </summary>
        private void buttonGotoSchranke1_Click(object sender, EventArgs e)
        {
            string strHWPort = listBoxHWPortSchranke1.SelectedItem.ToString();
            int end = strHWPort.IndexOf("]");
            m_frmForm1.SelectTreeView(strHWPort.Substring(1, end - 1));
        }

        /// <summary>
        /// Image swap for the Schranke 1 goto button.
        /// </summary>
        private void buttonGotoSchranke1_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoSchranke1.Enabled)
                buttonGotoSchranke1.BackgroundImage = Resources.GoLtrHS;
            else
                buttonGotoSchranke1.BackgroundImage = Resources.GoLtrHSDiabled;
        }

        /// <summary>
        /// Has no access modifier, so it is private like the other handlers. It only marks the data
        /// as changed.
        /// </summary>
        void SpurbreiteValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Edits the Teilgleis data of LOKSteuerungGleis1.
        /// </summary>
        private void buttonLoksteuerungGleis1_Click(object sender, EventArgs e)
        {
            TeilGleiseEditieren1Nach2();
        }

        /// <summary>
        /// Edits the Teilgleis data of LOKSteuerungGleis2.
        /// </summary>
        private void buttonLoksteuerungGleis2_Click(object sender, EventArgs e)
        {
            TeilGleiseEditieren3Nach4();
        }

        /// <summary>
        /// The dialog edits only segment 0; any further segments stored after IsSegmentgrenze
        /// markers are kept and joined back in. For example, [A, B, |, C] splits into [[A, B],
        /// [C]]. If the dialog returns [X], the result is [[X], [C]], which is saved as [X, |, C].
        /// On Cancel nothing is written and ValueChanged stays as it was.
        /// </summary>
        private void TeilGleiseEditieren1Nach2()
        {
            using (GleisParameterLoksteuerungDlg dlg = new GleisParameterLoksteuerungDlg())
            {
                // The track length stays 0 when Gleislaenge is empty or not a valid integer,
                // because int.TryParse sets its out value to 0 on failure.
                int gleislaenge = 0;
                if (!string.IsNullOrEmpty(m_objRef.Gleislaenge))
                {
                    int.TryParse(m_objRef.Gleislaenge, out gleislaenge);
                }

                string title = "Teil-Längen definieren für 1 nach 2";
                int segmenteAnzahl = 1;

                // Asking for at least one segment makes sure segmente[0] exists even when
                // Teilgleis is null or empty, since GetSegmente then returns one empty segment.
                GleisParameterLoksteuerungTeilgleis[][] segmente = GetSegmente(m_objRef.LOKSteuerungGleis1.Teilgleis, segmenteAnzahl);

                #region found segments
                GleisParameterLoksteuerungTeilgleis[] seg0 = segmente[0];
                #endregion

                // The current ValueChanged is passed in, and after OK the dialog's flag replaces
                // it, so the dialog decides whether the editor counts as changed.
                dlg.Init(ValueChanged, seg0, gleislaenge, title);
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The edited segment replaces only index 0, and then the whole jagged array is
                    // joined again so that the later segments and the markers between them are
                    // rebuilt.
                    segmente[0] = dlg.GetTeilgleise;
                    m_objRef.LOKSteuerungGleis1.Teilgleis = CreateSegmente(segmente);
                    ValueChanged = dlg.ValueChanged;
                }
            }
        }

        /// <summary>
        /// Same edit flow as TeilGleiseEditieren1Nach2, but it works on
        /// LOKSteuerungGleis2.Teilgleis and uses the title for 3 to 4.
        /// </summary>
        private void TeilGleiseEditieren3Nach4()
        {
            using (GleisParameterLoksteuerungDlg dlg = new GleisParameterLoksteuerungDlg())
            {
                int gleislaenge = 0;
                if (!string.IsNullOrEmpty(m_objRef.Gleislaenge))
                {
                    int.TryParse(m_objRef.Gleislaenge, out gleislaenge);
                }

                string title = "Teil-Längen definieren für 3 nach 4";
                int segmenteAnzahl = 1;

                GleisParameterLoksteuerungTeilgleis[][] segmente = GetSegmente(m_objRef.LOKSteuerungGleis2.Teilgleis, segmenteAnzahl);

                #region found segments
                GleisParameterLoksteuerungTeilgleis[] seg0 = segmente[0];
                #endregion

                dlg.Init(ValueChanged, seg0, gleislaenge, title);
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    segmente[0] = dlg.GetTeilgleise;
                    m_objRef.LOKSteuerungGleis2.Teilgleis = CreateSegmente(segmente);
                    ValueChanged = dlg.ValueChanged;
                }
            }
        }

        /// <summary>
        /// Joins the segments into one flat array and inserts a new IsSegmentgrenze marker, with
        /// Neigung, GleisbogenRadius and TeilgleisLaenge set to "0", between each pair of
        /// neighbouring segments but not after the last one. For example, [[A, B], [], [C]] becomes
        /// [A, B, |, |, C], and GetSegmente turns that back into the same three segments. An empty
        /// outer array gives an empty result.
        /// </summary>
        private GleisParameterLoksteuerungTeilgleis[] CreateSegmente(GleisParameterLoksteuerungTeilgleis[][] alleTeilgleiseSegmente)
        {
            List<GleisParameterLoksteuerungTeilgleis> Teilgleise = new List<GleisParameterLoksteuerungTeilgleis>();
            for (int i = 0; i < alleTeilgleiseSegmente.Length; i++)
            {
                GleisParameterLoksteuerungTeilgleis[] aktTeilgleise = alleTeilgleiseSegmente[i];
                // A null inner array adds no elements but still gets a marker after it, unless it
                // is the last segment, so the segment count is kept.
                for (int j = 0; (aktTeilgleise != null) && (j < aktTeilgleise.Length); j++)
                {
                    GleisParameterLoksteuerungTeilgleis aktTeilgleis = aktTeilgleise[j];
                    Teilgleise.Add(aktTeilgleis);
                }

                if (i < alleTeilgleiseSegmente.Length - 1)
                {
                    Teilgleise.Add(new GleisParameterLoksteuerungTeilgleis() { IsSegmentgrenze = true, Neigung = "0", GleisbogenRadius = "0", TeilgleisLaenge = "0" });
                }
            }

            return Teilgleise.ToArray();
        }

        /// <summary>
        /// Splits a flat Teilgleis array at IsSegmentgrenze entries. The markers themselves are
        /// dropped, and each one starts a new segment, so a non-empty array yields one more segment
        /// than it has markers.
        /// </summary>
        private GleisParameterLoksteuerungTeilgleis[][] GetSegmente(GleisParameterLoksteuerungTeilgleis[] teilGleise, int erwarteteAnzahlSegmente)
        {
            List<List<GleisParameterLoksteuerungTeilgleis>> segmente = new List<List<GleisParameterLoksteuerungTeilgleis>>();

            // The loop runs max(length, erwarteteAnzahlSegmente) times. Each index past the end of
            // the array adds one empty segment. With 1 expected, this padding only takes effect
            // for a null or empty array, which then gives exactly one empty segment.
            for (int i = 0, segI = 0; ((teilGleise != null) && (i < teilGleise.Length)) || (i < erwarteteAnzahlSegmente) ; i++)
            {
                if ((teilGleise != null) && (i < teilGleise.Length))
                {
                    GleisParameterLoksteuerungTeilgleis teilGleis = teilGleise[i];

                    // The first segment list is created at index 0 only when an element exists
                    // there. A marker at index 0 therefore gives an empty first segment followed
                    // by a new one.
                    if (i == 0)
                        segmente.Add(new List<GleisParameterLoksteuerungTeilgleis>());

                    if (teilGleis.IsSegmentgrenze)
                    {
                        segI++;
                        segmente.Add(new List<GleisParameterLoksteuerungTeilgleis>());
                    }
                    else
                    {
                        // segI always points to the last list added, because it is increased
                        // exactly when a new list is appended.
                        segmente[segI].Add(teilGleis);
                    }
                }
                else
                {
                    segI++;
                    segmente.Add(new List<GleisParameterLoksteuerungTeilgleis>());
                }


            }

            // Copies each list into an array of its own, keeping the order, so the caller gets a
            // jagged array with one row per segment.
            GleisParameterLoksteuerungTeilgleis[][] alleTeilGleise = new GleisParameterLoksteuerungTeilgleis[segmente.Count][];
            for (int i = 0; i < segmente.Count; i++)
            {
                List<GleisParameterLoksteuerungTeilgleis> currSeg = segmente[i];
                alleTeilGleise[i] = new GleisParameterLoksteuerungTeilgleis[currSeg.Count];
                for (int j = 0; j < currSeg.Count; j++)
                {
                    alleTeilGleise[i][j] = currSeg[j];
                }
            }

            return alleTeilGleise;
        }

        /// <summary>
        /// Same six-list HW port rule as the other port lists, applied to the Ausfahrt Schranke 1
        /// list and its goto button.
        /// </summary>
        private void listBoxHWPortAusfahrtSchranke1_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if ((listBoxHWPortStrassensignal2.SelectedIndex == -1) &&
                (listBoxHWPortSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortStrassensignal1.SelectedIndex == -1))
            {
                errorProvider.SetError(listBoxHWPortAusfahrtSchranke1, "Auswahl fehlt");
                buttonGotoAusfahrtSchranke1.Enabled = false;
            }
            else
            {
                if ((listBoxHWPortAusfahrtSchranke1.SelectedIndex > 0) && !m_objRef.IsUniqueHwPort(listBoxHWPortAusfahrtSchranke1.SelectedItem.ToString().Substring(1, 6)))
                {
                    errorProvider.SetError(listBoxHWPortAusfahrtSchranke1, "HWPort wird mehrfach verwendet");
                    buttonGotoAusfahrtSchranke1.Enabled = true;
                }
                else
                {
                    errorProvider.SetError(listBoxHWPortAusfahrtSchranke1, "");
                    if (listBoxHWPortAusfahrtSchranke1.SelectedIndex > 0)
                        buttonGotoAusfahrtSchranke1.Enabled = true;
                    else
                        buttonGotoAusfahrtSchranke1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same six-list rule, applied to the Ausfahrt Schranke 2 list and
        /// buttonGotoAusfahrtSchranke2.
        /// </summary>
        private void listBoxHWPortAusfahrtSchranke2_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if ((listBoxHWPortStrassensignal2.SelectedIndex == -1) &&
                (listBoxHWPortSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1) &&
                (listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1) &&
                (listBoxHWPortStrassensignal1.SelectedIndex == -1))
            {
                errorProvider.SetError(listBoxHWPortAusfahrtSchranke2, "Auswahl fehlt");
                buttonGotoAusfahrtSchranke2.Enabled = false;
            }
            else
            {
                if ((listBoxHWPortAusfahrtSchranke2.SelectedIndex > 0) && !m_objRef.IsUniqueHwPort(listBoxHWPortAusfahrtSchranke2.SelectedItem.ToString().Substring(1, 6)))
                {
                    errorProvider.SetError(listBoxHWPortAusfahrtSchranke2, "HWPort wird mehrfach verwendet");
                    buttonGotoAusfahrtSchranke2.Enabled = true;
                }
                else
                {
                    errorProvider.SetError(listBoxHWPortAusfahrtSchranke2, "");
                    if (listBoxHWPortAusfahrtSchranke2.SelectedIndex > 0)
                        buttonGotoAusfahrtSchranke2.Enabled = true;
                    else
                        buttonGotoAusfahrtSchranke2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Navigates to the bracketed name of the selected Ausfahrt Schranke 1 port entry.
        /// </summary>
        private void buttonGotoAusfahrtSchranke1_Click(object sender, EventArgs e)
        {
            string strHWPort = listBoxHWPortAusfahrtSchranke1.SelectedItem.ToString();
            int end = strHWPort.IndexOf("]");
            m_frmForm1.SelectTreeView(strHWPort.Substring(1, end - 1));
        }

        /// <summary>
        /// Navigates to the bracketed name of the selected Ausfahrt Schranke 2 port entry.
        /// </summary>
        private void buttonGotoAusfahrtSchranke2_Click(object sender, EventArgs e)
        {
            string strHWPort = listBoxHWPortAusfahrtSchranke2.SelectedItem.ToString();
            int end = strHWPort.IndexOf("]");
            m_frmForm1.SelectTreeView(strHWPort.Substring(1, end - 1));
        }

        /// <summary>
        /// Image swap for the Ausfahrt Schranke 2 goto button.
        /// </summary>
        private void buttonGotoAusfahrtSchranke2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoAusfahrtSchranke2.Enabled)
                buttonGotoAusfahrtSchranke2.BackgroundImage = Resources.GoLtrHS;
            else
                buttonGotoAusfahrtSchranke2.BackgroundImage = Resources.GoLtrHSDiabled;
        }

        /// <summary>
        /// Image swap for the Ausfahrt Schranke 1 goto button.
        /// </summary>
        private void buttonGotoAusfahrtSchranke1_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoAusfahrtSchranke1.Enabled)
                buttonGotoAusfahrtSchranke1.BackgroundImage = Resources.GoLtrHS;
            else
                buttonGotoAusfahrtSchranke1.BackgroundImage = Resources.GoLtrHSDiabled;
        }

        /// <summary>
        /// CheckedChanged fires both when this radio button is checked and when it is unchecked, so
        /// the Gefahrraum group is hidden exactly while "Keine" is selected and shown again for any
        /// other choice.
        /// </summary>
        private void radioButtonKeine_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            groupBoxGefahrraumFreimeldung.Visible = !radioButtonKeine.Checked;
        }

        /// <summary>
        /// Modeless help for topic "Schranken".
        /// </summary>
        private void linkLabelGefahrraumFreimeldung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Bahnuebergangsgruppe), "Schranken");
            hlpDlg.Show(this);
        }

        /// <summary>
        /// Both remaining radio buttons only mark the editor as changed.
        /// </summary>
        private void radioButtonAutomatischFreimelden_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonUHFBefehlVerwenden_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Same selection rule as the Gleis 1 GFM list: only SelectedIndex -1 produces "Auswahl
        /// fehlt".
        /// </summary>
        private void listBoxEinschaltungGFMGleis2_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxEinschaltungGFMGleis2.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxEinschaltungGFMGleis2, "");
                return;
            }

            if (listBoxEinschaltungGFMGleis2.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxEinschaltungGFMGleis2, "");
            }
            else
            {
                errorProvider.SetError(listBoxEinschaltungGFMGleis2, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Same selection rule, applied to the contact list for Gleis 2.
        /// </summary>
        private void listBoxEinschaltungKontaktGleis2_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxEinschaltungKontaktGleis2.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxEinschaltungKontaktGleis2, "");
                return;
            }

            if (listBoxEinschaltungKontaktGleis2.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxEinschaltungKontaktGleis2, "");
            }
            else
            {
                errorProvider.SetError(listBoxEinschaltungKontaktGleis2, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true. The base class is
            // still called in every case so that the control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
