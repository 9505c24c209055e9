/*
 * Copies the edits made in this control into the referenced level-crossing object m_objRef and
 * checks each field as the user types, showing messages through errorProvider. SetValuesToObj is
 * the write path. Apply calls it with false and then refreshes the main form's crossing list
 * itself, while Cancel reloads the controls through GetValuesFromObj. The change handlers set
 * ValueChanged, and SetValuesToObj clears it at the end. List-box entries carry their key in
 * square brackets starting at index 1, so keys are cut out with Substring at fixed widths. Link
 * labels open a HelpDialog for a topic string.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ESTWSpurplanEditor.Properties;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
	public partial class Bahnuebergangsgruppe : System.Windows.Forms.UserControl, IGuiChangeObj
	{
		/// <summary>
		/// Writes every field from the controls into m_objRef in one pass, then clears
		/// ValueChanged. If m_objRef is null nothing is written, but ValueChanged is still cleared.
		/// Form1.EstwChanged is set before any field is compared, so the whole document counts as
		/// modified even when no value differs. With bGuiUpdate true the main form's crossing list
		/// is refreshed here; Apply passes false and does that refresh itself afterwards.
		/// </summary>
		public void SetValuesToObj(bool bGuiUpdate)
		{
			if (m_objRef != null)
			{
				Form1.EstwChanged = true;
				m_objRef.Name = textBoxName.Text;
				// The ID is generated only on the first save, while it is still null; later saves
				// keep it even when the name changes.
				if(m_objRef.ID == null)
					m_objRef.ID = m_objRef.CreateBahnuebergangsId();
				m_objRef.Stellbefehl = textBoxStellbefehl.Text;
				m_objRef.Gleislaenge = textBoxGleislaenge.Text;
                // The plain KmhMaxGerade property is filled from the track 1 box; track 2 has its
                // own property further down.
                m_objRef.KmhMaxGerade = textBoxKmhMaxGeradeGleis1.Text;
				m_objRef.MaxStellzeit = textBoxMaxStellzeit.Text;
				m_objRef.KmText = textBoxkmText.Text;

				m_objRef.StellbefehlGleis1 = textBoxStellbefehlGleis1.Text;
				m_objRef.StellbefehlGleis2 = textBoxStellbefehlGleis2.Text;
				m_objRef.IsSelbstblockGleis1 = checkBoxIsSelbstblockGleis1.Checked;
				m_objRef.IsSelbstblockGleis2 = checkBoxIsSelbstblockGleis2.Checked;

				// IsStrecke simply mirrors the check box, so both branches always overwrite the
				// previous value.
				if (checkBoxIsStrecke.Checked)
				{
					m_objRef.IsStrecke = true;
				}
				else
				{
					m_objRef.IsStrecke = false;
				}
				// Schranken
				if ( radioButtonVoll.Checked )
				{
					// AutomatischFreimelden is only given a value when full barriers are chosen;
					// the Specified flag records whether that value counts.
					m_objRef.Schranken = SchrankenType.Vollschranken;
					m_objRef.AutomatischFreimeldenSpecified = true;
					m_objRef.AutomatischFreimelden = radioButtonAutomatischFreimelden.Checked;
				}
				else if ( radioButtonHalb.Checked )
				{
					m_objRef.Schranken = SchrankenType.Halbschranken;
					// With half barriers or none, the flag is cleared, but AutomatischFreimelden
					// keeps whatever bool it held before.
					m_objRef.AutomatischFreimeldenSpecified = false;
				}
				else
				{
					m_objRef.Schranken = SchrankenType.Keine;
					m_objRef.AutomatischFreimeldenSpecified = false;
				}
				// The track 2 speed is stored only while its group box is enabled; otherwise it is
				// reset to null so no stale value remains.
				if (groupBoxKmhMaxGeradeGleis2.Enabled)
                    m_objRef.KmhMaxGeradeGleis2 = textBoxKmhMaxGeradeGleis2.Text;
				else
                    m_objRef.KmhMaxGeradeGleis2 = null;

				// BUE Type 2 nach 1
				if ( radioButton1HP.Checked )
				{
					// If none of the three buttons in a direction group is checked, that direction
					// keeps its previous BUEType. The same holds for the other direction groups
					// and for both track-gauge groups below.
					m_objRef.BueType2nach1 = BUEType.HP;
				}
				else if ( radioButton1FUE.Checked )
				{
					m_objRef.BueType2nach1 = BUEType.FUE;
				}
				else if ( radioButton1LO.Checked )
				{
					m_objRef.BueType2nach1 = BUEType.UES;
				}
				// BUE Type 1 nach 2
				if ( radioButton2HP.Checked )
				{
					m_objRef.BueType1nach2 = BUEType.HP;
				}
				else if ( radioButton2FUE.Checked )
				{
					m_objRef.BueType1nach2 = BUEType.FUE;
				}
				else if ( radioButton2LO.Checked )
				{
					m_objRef.BueType1nach2 = BUEType.UES;
				}
				// BUE Type 4 nach 3
				if ( groupBox4Nach3.Enabled )
				{
					// The Specified flag is set to true before the type is chosen. If no button in
					// the group is checked, the flag is true while the type keeps its old value.
					m_objRef.BueType4nach3Specified = true;
					if ( radioButton3HP.Checked )
					{
						m_objRef.BueType4nach3 = BUEType.HP;
					}
					else if ( radioButton3FUE.Checked )
					{
						m_objRef.BueType4nach3 = BUEType.FUE;
					}
					else if ( radioButton3LO.Checked )
					{
						m_objRef.BueType4nach3 = BUEType.UES;
					}
				}
				else
				{
					// A disabled group means this direction does not apply; only the flag is
					// cleared and BueType4nach3 itself is left untouched.
					m_objRef.BueType4nach3Specified = false;
				}
				// BUE Type 3 nach 4
				if ( groupBox3Nach4.Enabled )
				{
					m_objRef.BueType3nach4Specified = true;
					if ( radioButton4HP.Checked )
					{
						m_objRef.BueType3nach4 = BUEType.HP;
					}
					else if ( radioButton4FUE.Checked )
					{
						m_objRef.BueType3nach4 = BUEType.FUE;
					}
					else if ( radioButton4LO.Checked )
					{
						m_objRef.BueType3nach4 = BUEType.UES;
					}
				}
				else
				{
					m_objRef.BueType3nach4Specified = false;
				}
				// Spurweiten Gleis 1
				if ( radioButtonSpurZ1.Checked )
				{
					// The track 1 gauge is written into the LOKSteuerungGleis1 sub-object rather
					// than into m_objRef directly.
					m_objRef.LOKSteuerungGleis1.Spurbreite = SpurbreiteType.SpurZ;
				}
				else if ( radioButtonSpurN1.Checked )
				{
					m_objRef.LOKSteuerungGleis1.Spurbreite = SpurbreiteType.SpurN;
				}
				else if ( radioButtonSpurTT1.Checked )
				{
					m_objRef.LOKSteuerungGleis1.Spurbreite = SpurbreiteType.SpurTT;
				}
				else if ( radioButtonSpurH01.Checked )
				{
					m_objRef.LOKSteuerungGleis1.Spurbreite = SpurbreiteType.SpurH0;
				}
				else if ( radioButtonSpurNull1.Checked )
				{
					m_objRef.LOKSteuerungGleis1.Spurbreite = SpurbreiteType.SpurNull;
				}
				else if ( radioButtonSpur11.Checked )
				{
					m_objRef.LOKSteuerungGleis1.Spurbreite = SpurbreiteType.SpurEins;
				}
				// Spurweiten Gleis 2
				if ( radioButtonSpurZ2.Checked )
				{
					// The track 2 gauge goes into the separate LOKSteuerungGleis2 object; the
					// button names end in 2 instead of 1.
					m_objRef.LOKSteuerungGleis2.Spurbreite = SpurbreiteType.SpurZ;
				}
				else if ( radioButtonSpurN2.Checked )
				{
					m_objRef.LOKSteuerungGleis2.Spurbreite = SpurbreiteType.SpurN;
				}
				else if ( radioButtonSpurTT2.Checked )
				{
					m_objRef.LOKSteuerungGleis2.Spurbreite = SpurbreiteType.SpurTT;
				}
				else if ( radioButtonSpurH02.Checked )
				{
					m_objRef.LOKSteuerungGleis2.Spurbreite = SpurbreiteType.SpurH0;
				}
				else if ( radioButtonSpurNull2.Checked )
				{
					m_objRef.LOKSteuerungGleis2.Spurbreite = SpurbreiteType.SpurNull;
				}
				else if ( radioButtonSpur12.Checked )
				{
					m_objRef.LOKSteuerungGleis2.Spurbreite = SpurbreiteType.SpurEins;
				}
				// Signalgruppe
				if (groupBoxSignalgruppe.Enabled)
				{
					// When SelectedIndex equals m_nVhSignalIndex, null is stored, even if other
					// entries are also selected in this multi-select list.
					if(listBoxSignalgruppe.SelectedIndex != m_nVhSignalIndex)
					{
						ListBox.SelectedObjectCollection objectCol = listBoxSignalgruppe.SelectedItems;
						int nObjectCount = objectCol.Count;
						if (nObjectCount > 0)
						{
							string[] strValues = new string[nObjectCount];
							for (int i = 0; i < nObjectCount; i++)
							{
								strValues[i] = (string)(objectCol[i]);
								// Each entry's key is the four characters after the opening
								// bracket, e.g. "[AB12] text" gives "AB12". Entries shorter than
								// five characters make Substring throw.
								strValues[i] = strValues[i].Substring(1, 4);
							}
							// A fresh array holds every selected key in list order; an empty
							// selection stores null instead of an empty array.
							m_objRef.TransmitSignalbegriff = strValues;
						}
						else
						{
							m_objRef.TransmitSignalbegriff = null;
						}
					}
					else
					{
						m_objRef.TransmitSignalbegriff = null;
					}
				}
				else
				{
					m_objRef.TransmitSignalbegriff = null;
				}
				// Einschaltung GFM
				if(listBoxEinschaltungGFM.SelectedIndex != m_nVhGfmIndex)
				{
					ListBox.SelectedObjectCollection objectCol = listBoxEinschaltungGFM.SelectedItems;
					int nObjectCount = objectCol.Count;
					if (nObjectCount > 0)
					{
						string[] strValues = new string[nObjectCount];
						for (int i = 0; i < nObjectCount; i++)
						{
							strValues[i] = (string)(objectCol[i]);
							strValues[i] = strValues[i].Substring(1, 4);
						}
						m_objRef.BUEEinschaltungGFM = strValues;
					}
					else
					{
						m_objRef.BUEEinschaltungGFM = null;
					}
				}
				else
				{
					m_objRef.BUEEinschaltungGFM = null;
				}
				// Einschaltung GFM Gleis2
				if(listBoxEinschaltungGFMGleis2.SelectedIndex != m_nVhGfmIndexGleis2)
				{
					ListBox.SelectedObjectCollection objectCol = listBoxEinschaltungGFMGleis2.SelectedItems;
					int nObjectCount = objectCol.Count;
					if (nObjectCount > 0)
					{
						string[] strValues = new string[nObjectCount];
						for (int i = 0; i < nObjectCount; i++)
						{
							strValues[i] = (string)(objectCol[i]);
							strValues[i] = strValues[i].Substring(1, 4);
						}
						m_objRef.BUEEinschaltungGFMGleis2 = strValues;
					}
					else
					{
						m_objRef.BUEEinschaltungGFMGleis2 = null;
					}
				}
				else
				{
					m_objRef.BUEEinschaltungGFMGleis2 = null;
				}
				// Einschaltung Kontakt
				if(listBoxEinschaltungKontakt.SelectedIndex != m_nVhKontaktIndex)
				{
					ListBox.SelectedObjectCollection objectCol = listBoxEinschaltungKontakt.SelectedItems;
					int nObjectCount = objectCol.Count;
					if (nObjectCount > 0)
					{
						string[] strValues = new string[nObjectCount];
						for (int i = 0; i < nObjectCount; i++)
						{
							strValues[i] = (string)(objectCol[i]);
							strValues[i] = strValues[i].Substring(1, 5);
						}
						m_objRef.BUEEinschaltungKontakt = strValues;
					}
					else
					{
						m_objRef.BUEEinschaltungKontakt = null;
					}
				}
				else
				{
					m_objRef.BUEEinschaltungKontakt = null;
				}
				// Einschaltung Kontakt Gleis 2
				if(listBoxEinschaltungKontaktGleis2.SelectedIndex != m_nVhKontaktIndexGleis2)
				{
					ListBox.SelectedObjectCollection objectCol = listBoxEinschaltungKontaktGleis2.SelectedItems;
					int nObjectCount = objectCol.Count;
					if (nObjectCount > 0)
					{
						string[] strValues = new string[nObjectCount];
						for (int i = 0; i < nObjectCount; i++)
						{
							strValues[i] = (string)(objectCol[i]);
							strValues[i] = strValues[i].Substring(1, 5);
						}
						m_objRef.BUEEinschaltungKontaktGleis2 = strValues;
					}
					else
					{
						m_objRef.BUEEinschaltungKontaktGleis2 = null;
					}
				}
				else
				{
					m_objRef.BUEEinschaltungKontaktGleis2 = null;
				}
				// HWPort Ausfahrt Schranke 1
				if(listBoxHWPortAusfahrtSchranke1.SelectedIndex > 0)
				{
					string strText = listBoxHWPortAusfahrtSchranke1.SelectedItem.ToString();
					m_objRef.HWPortAusfahrtSchranke1 = strText.Substring(1, 6);
				}
				else
				{
					m_objRef.HWPortAusfahrtSchranke1 = null;
				}
				// HWPort Ausfahrt Schranke 2
				if(listBoxHWPortAusfahrtSchranke2.SelectedIndex > 0)
				{
					string strText = listBoxHWPortAusfahrtSchranke2.SelectedItem.ToString();
					m_objRef.HWPortAusfahrtSchranke2 = strText.Substring(1, 6);
				}
				else
				{
					m_objRef.HWPortAusfahrtSchranke2 = null;
				}
				// HWPort Schranke 1
				if(listBoxHWPortSchranke1.SelectedIndex > 0)
				{
					string strText = listBoxHWPortSchranke1.SelectedItem.ToString();
					m_objRef.HWPortSchranke1 = strText.Substring(1, 6);
				}
				else
				{
					m_objRef.HWPortSchranke1 = null;
				}
				// HWPort Schranke 2
				if(listBoxHWPortSchranke2.SelectedIndex > 0)
				{
					string strText = listBoxHWPortSchranke2.SelectedItem.ToString();
					m_objRef.HWPortSchranke2 = strText.Substring(1, 6);
				}
				else
				{
					m_objRef.HWPortSchranke2 = null;
				}
				// HWPort Strassensignal 1
				if(listBoxHWPortStrassensignal1.SelectedIndex > 0)
				{
					string strText = listBoxHWPortStrassensignal1.SelectedItem.ToString();
					m_objRef.HWPortStrassensignal1 = strText.Substring(1, 6);
				}
				else
				{
					m_objRef.HWPortStrassensignal1 = null;
				}
				// HWPort Strassensignal 2
				if(listBoxHWPortStrassensignal2.SelectedIndex > 0)
				{
					string strText = listBoxHWPortStrassensignal2.SelectedItem.ToString();
					m_objRef.HWPortStrassensignal2 = strText.Substring(1, 6);
				}
				else
				{
					m_objRef.HWPortStrassensignal2 = null;
				}
				// Gleisfreimeldung
				if(listBoxGleisfreimeldungGleis1.SelectedIndex >= 0)
				{
					string strText = listBoxGleisfreimeldungGleis1.SelectedItem.ToString();
					m_objRef.Gleisfreimeldung = strText.Substring(1, 4);
				}
				else
				{
					m_objRef.Gleisfreimeldung = null;
				}
				// Gleisfreimeldung 2
				if (groupBoxGleisfreimeldungGleis2.Enabled)
				{
					if(listBoxGleisfreimeldungGleis2.SelectedIndex >= 0)
					{
						string strText = listBoxGleisfreimeldungGleis2.SelectedItem.ToString();
						m_objRef.GleisfreimeldungGleis2 = strText.Substring(1, 4);
					}
					else
					{
						m_objRef.GleisfreimeldungGleis2 = null;
					}
				}
				else
				{
					m_objRef.GleisfreimeldungGleis2 = null;
				}
				// Einbaurichtung
				m_objRef.Einbaurichtung = Program.m_mainForm.spurGruppenAnsicht.CurrentIcon;
				if (bGuiUpdate == true)
				{
					// m_bGuiUpdate is true only while UpdateBahnuebergangsgruppen runs.
					m_bGuiUpdate = true;
					m_frmForm1.UpdateBahnuebergangsgruppen();
					m_bGuiUpdate = false;
				}
				// check ID 
				if(m_objRef != null && m_objRef.IsUniqueID()==false)
					errorProvider.SetError(textBoxName,"ID ist nicht eindeutig");

			}
			// An ID-uniqueness error set on textBoxName just above is not cleared by this method.
			// Only textBoxName_TextChanged resets it, when it finds the name unique.
			ValueChanged = false;
		}
		/// <summary>
		/// Checks in order: an empty name gives "Eingabewert fehlt", then m_objRef.IsUniqueName
		/// decides between clearing the error and reporting a duplicate. Expects m_objRef to be
		/// set.
		/// </summary>
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if (textBoxName.Text.Length != 0)
			{
				// unique?
				if( m_objRef.IsUniqueName(textBoxName.Text) == true )
				{
					errorProvider.SetError(textBoxName, "");
				}
				else
				{
					errorProvider.SetError(textBoxName, "Name ist nicht eindeutig");
				}
			}
			else
			{
				errorProvider.SetError(textBoxName, "Eingabewert fehlt");
			}
		}
		/// <summary>
		/// Letter case is checked before uniqueness, so "ab1" reports the case error and
		/// IsUniqueStellbefehl is only asked once the text equals its ToUpper form, e.g. "AB1".
		/// </summary>
		private void textBoxStellbefehl_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if (textBoxStellbefehl.Text.Length != 0)
			{
				if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
				{
					errorProvider.SetError(textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
				}
				// unique?
				else if(m_objRef.IsUniqueStellbefehl(textBoxStellbefehl.Text) == true)
				{
					errorProvider.SetError(textBoxStellbefehl, "");
				}
				else
				{
					errorProvider.SetError(textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
				}
			}
			else
			{
				errorProvider.SetError(textBoxStellbefehl, "Eingabewert fehlt");
			}
		}
		/// <summary>
		/// The numeric rule lives in the static ESTWRootWeichengruppe.IsValidKmhMax. The message
		/// text only describes it, so changing the rule there also changes what this field accepts.
		/// </summary>
		private void textBoxKmhMaxGerade_TextChanged(object sender, System.EventArgs e)
		{
            ValueChanged = true;
            if (textBoxKmhMaxGeradeGleis1.Text.Length != 0)
            {
                if (ESTWRootWeichengruppe.IsValidKmhMax(textBoxKmhMaxGeradeGleis1.Text))
                {
                    errorProvider.SetError(textBoxKmhMaxGeradeGleis1, "");
                }
                else
                {
                    errorProvider.SetError(textBoxKmhMaxGeradeGleis1, "Ungültiger Zahlenwert (richtig n >= 0)");
                }
            }
            else
            {
                errorProvider.SetError(textBoxKmhMaxGeradeGleis1, "Eingabewert fehlt");
            }
		}
		/// <summary>
		/// Same pattern as the speed field, with IsValidGleisLength deciding whether the length is
		/// accepted.
		/// </summary>
		private void textBoxGleislaenge_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if (textBoxGleislaenge.Text.Length != 0)
			{
				if (ESTWRootWeichengruppe.IsValidGleisLength(textBoxGleislaenge.Text))
				{
					errorProvider.SetError(textBoxGleislaenge, "");
				}
				else
				{
					errorProvider.SetError(textBoxGleislaenge, "Ungültiger Zahlenwert (richtig n >= 0)");
				}
			}
			else
			{
				errorProvider.SetError(textBoxGleislaenge, "Eingabewert fehlt");
			}
		}
		/// <summary>
		/// Same pattern again, with IsValidMaxStellzeit as the rule for the maximum setting time.
		/// </summary>
		private void textBoxMaxStellzeit_TextChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if (textBoxMaxStellzeit.Text.Length != 0)
			{
				if (ESTWRootWeichengruppe.IsValidMaxStellzeit(textBoxMaxStellzeit.Text))
				{
					errorProvider.SetError(textBoxMaxStellzeit, "");
				}
				else
				{
					errorProvider.SetError(textBoxMaxStellzeit, "Ungültiger Zahlenwert (richtig n >= 0)");
				}
			}
			else
			{
				errorProvider.SetError(textBoxMaxStellzeit, "Eingabewert fehlt");
			}
		}
		/// <summary>
		/// "Auswahl fehlt" appears only when none of the six HW port lists has any selection. A
		/// real port, index above 0, is checked with IsUniqueHwPort on its six-character key. The
		/// goto button is enabled for any real port, duplicated or not, and disabled for "--" or no
		/// selection.
		/// </summary>
		private void listBoxHWPortStrassensignal2_SelectedValueChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if(listBoxHWPortStrassensignal2.SelectedIndex == -1 &&
				listBoxHWPortSchranke1.SelectedIndex == -1 &&
				listBoxHWPortSchranke2.SelectedIndex == -1 &&
				listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1 &&
				listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1 &&
				listBoxHWPortStrassensignal1.SelectedIndex == -1)
			{
				errorProvider.SetError(listBoxHWPortStrassensignal2, "Auswahl fehlt");
				buttonGotoStrassensignal2.Enabled = false;
			}
			else if(listBoxHWPortStrassensignal2.SelectedIndex > 0 && m_objRef.IsUniqueHwPort(listBoxHWPortStrassensignal2.SelectedItem.ToString().Substring(1, 6)) == false) // not '--'? => skip '[' and ']'
			{
				errorProvider.SetError(listBoxHWPortStrassensignal2,"HWPort wird mehrfach verwendet");
				buttonGotoStrassensignal2.Enabled = true;
			}
			else
			{
				errorProvider.SetError(listBoxHWPortStrassensignal2, "");
				// '--'?
				if(listBoxHWPortStrassensignal2.SelectedIndex > 0)
					buttonGotoStrassensignal2.Enabled = true;
				else
					buttonGotoStrassensignal2.Enabled = false;
			}
		}
		/// <summary>
		/// Any selection, including index 0, clears the error and enables the jump button; only -1
		/// counts as missing.
		/// </summary>
		private void listBoxGleisfreimeldung_SelectedValueChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if(listBoxGleisfreimeldungGleis1.SelectedIndex < 0)
			{
				errorProvider.SetError(listBoxGleisfreimeldungGleis1,"Auswahl fehlt");
				buttonGoto2.Enabled = false;
			}
			else
			{
				errorProvider.SetError(listBoxGleisfreimeldungGleis1,"");
				buttonGoto2.Enabled = true;
			}
		}
		/// <summary>
		/// Writes without the refresh inside SetValuesToObj, then refreshes here. Unlike
		/// SetValuesToObj(true), the list is refreshed even when m_objRef is null.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			SetValuesToObj(false);
			m_bGuiUpdate = true;
			m_frmForm1.UpdateBahnuebergangsgruppen();
			m_bGuiUpdate = false;
		}
		/// <summary>
		/// Discards unsaved edits by reloading all controls from m_objRef, then refreshes the main
		/// form's list the same way Apply does.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			GetValuesFromObj();
			m_bGuiUpdate = true;
			m_frmForm1.UpdateBahnuebergangsgruppen();
			m_bGuiUpdate = false;
		}
		private void linkLabelName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The dialog is shown modeless with this control as owner; the string picks the help
			// topic for this type.
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "Name");
			dialog.Show(this);
		}
		private void linkLabelStellbefehl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "Stellbefehl");
			dialog.Show(this);
		}
		private void linkLabelKmhMaxGerade_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "KmhMaxGerade");
			dialog.Show(this);
		}
		private void linkLabelGleislaenge_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "Gleislaenge");
			dialog.Show(this);
		}
		private void linkLabelMaxStellzeit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "MaxStellzeit");
			dialog.Show(this);
		}
		private void linkLabelHWPort_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "HWPort");
			dialog.Show(this);
		}
		private void linkLabelGleisfreimeldung_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "Gleisfreimeldung");
			dialog.Show(this);
		}
		/// <summary>
		/// Setting e.Cancel keeps focus in the offending control until its text matches
		/// m_ValidateInputs. The message lists the characters, but the regex is what actually
		/// decides.
		/// </summary>
		private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_ValidateInputs.IsMatch(((System.Windows.Forms.Control)sender).Text) == false)
			{
				MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);			
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Same check against m_ValidateInputsGr; its message leaves out lower-case letters,
		/// matching the upper-case rule for fields such as Stellbefehl.
		/// </summary>
		private void ValidatingEditfelderGr(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_ValidateInputsGr.IsMatch(((System.Windows.Forms.Control)sender).Text) == false)
			{
				MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK);			
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Same check against m_ValidateZahlen, for fields that must hold numbers.
		/// </summary>
		private void ValidatingZahlenfelder(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_ValidateZahlen.IsMatch(((System.Windows.Forms.Control)sender).Text) == false)
			{
				MessageBox.Show(this, "Es sind nur Zahlen >= 0 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);			
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Swaps the button image so the disabled look follows Enabled; it fires on every change of
		/// Enabled made by the selection handlers.
		/// </summary>
		private void buttonGotoStrassensignal_EnabledChanged(object sender, System.EventArgs e)
		{
			if(buttonGotoStrassensignal2.Enabled == true)
			{
				buttonGotoStrassensignal2.BackgroundImage = Resources.GoLtrHS;
			}
			else
			{
				buttonGotoStrassensignal2.BackgroundImage = Resources.GoLtrHSDiabled;
			}
		}
		private void buttonGotoStrassensignal_Click(object sender, System.EventArgs e)
		{
			// Button Strassensignal2
			string strText = listBoxHWPortStrassensignal2.SelectedItem.ToString();
			// search for name of TM (save it between "[" and "]": strText[1] - strText[x was found of ']')
			int nIndex = strText.IndexOf("]");
			// The tree node name is the text between the leading "[" and the first "]", e.g.
			// "[GF12] x" gives IndexOf 5 and Substring(1, 4) "GF12". The button is only enabled
			// while an entry is selected, so SelectedItem is set here.
			m_frmForm1.SelectTreeView(strText.Substring(1, nIndex-1));
		}
		private void buttonGoto2_EnabledChanged(object sender, System.EventArgs e)
		{
			if(buttonGoto2.Enabled == true)
			{
				buttonGoto2.BackgroundImage = Resources.GoLtrHS;
			}
			else
			{
				buttonGoto2.BackgroundImage = Resources.GoLtrHSDiabled;
			}
		}
		private void buttonGoto2_Click(object sender, System.EventArgs e)
		{
			// Button Gleisfreimeldung
			string strText = listBoxGleisfreimeldungGleis1.SelectedItem.ToString();
			// search for name of TM (save it between "[" and "]": strText[1] - strText[x was found of ']')
			int nIndex = strText.IndexOf("]");
			// Same extraction as for the road signal, applied to the track 1 vacancy list.
			m_frmForm1.SelectTreeView(strText.Substring(1, nIndex-1));
		}
		/// <summary>
		/// While the track 2 group is disabled, no error is shown and buttonGoto3 stays disabled
		/// whatever is selected, matching SetValuesToObj storing null then.
		/// </summary>
		private void listBoxGleisfreimeldungGleis2_SelectedValueChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if (groupBoxGleisfreimeldungGleis2.Enabled)
			{
				if(listBoxGleisfreimeldungGleis2.SelectedIndex < 0)
				{
					errorProvider.SetError(listBoxGleisfreimeldungGleis2,"Auswahl fehlt");
					buttonGoto3.Enabled = false;
				}
				else
				{
					errorProvider.SetError(listBoxGleisfreimeldungGleis2,"");
					buttonGoto3.Enabled = true;
				}
			}
			else
			{
				errorProvider.SetError(listBoxGleisfreimeldungGleis2,"");
				buttonGoto3.Enabled = false;
			}
		}
		/// <summary>
		/// Each of the twelve direction handlers runs this same test, firing on both checking and
		/// unchecking. When no HP button in any of the four direction groups is checked, half
		/// barriers are forced and the barrier group is locked. Checking radioButtonHalb in turn
		/// runs its own handler, which hides groupBoxGefahrraumFreimeldung.
		/// </summary>
		private void radioButton1HP_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton1FUE_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton1LO_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton2HP_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton2FUE_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton2LO_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton3HP_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton3FUE_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton3LO_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton4HP_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		private void radioButton4FUE_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		/// <summary>
		/// Identical to the other direction handlers; changing the rule means changing all twelve
		/// copies alike.
		/// </summary>
		private void radioButton4LO_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			if ( radioButton1HP.Checked == false && radioButton2HP.Checked == false && radioButton3HP.Checked == false && radioButton4HP.Checked == false )
			{
				radioButtonHalb.Checked = true;
				groupBoxSchranken.Enabled = false;
			}
			else
			{
				groupBoxSchranken.Enabled = true;
			}
		}
		/// <summary>
		/// Runs on both checking and unchecking and shows groupBoxGefahrraumFreimeldung either way.
		/// Hiding it is left to radioButtonHalb_CheckedChanged.
		/// </summary>
		private void radioButtonVoll_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			groupBoxGefahrraumFreimeldung.Visible = true;
		}
		private void radioButtonHalb_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged = true;
			groupBoxGefahrraumFreimeldung.Visible = false;
		}
		/// <summary>
		/// The track 2 link reuses the "Gleisfreimeldung" topic, so both tracks show the same help
		/// text.
		/// </summary>
		private void linkLabelGleisfreimeldungGleis2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "Gleisfreimeldung");
			dialog.Show(this);
		}
		private void linkLabelTyp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "Typ");
			dialog.Show(this);
		}
		/// <summary>
		/// The track 2 speed link likewise opens the shared "KmhMaxGerade" topic.
		/// </summary>
		private void linkLabelKmhMaxGeradeGleis2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "KmhMaxGerade");
			dialog.Show(this);
		}
		private void linkLabelSchranken_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "Schranken");
			dialog.Show(this);
		}
		private void linkLabelkmText_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			HelpDialog dialog = new HelpDialog(typeof(Bahnuebergangsgruppe), "KmText");
			dialog.Show(this);
		}
	}
}
