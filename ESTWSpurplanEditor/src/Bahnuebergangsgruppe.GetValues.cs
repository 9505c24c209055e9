/*
 * Copies one crossing object (m_objRef) into the editor panel and then checks the loaded values,
 * setting an error text on each control that breaks a rule. Plain fields go straight into text
 * boxes and enum fields pick radio buttons. Every ID reference is shown by rebuilding a list box
 * from an array in Form1.m_estwRoot as "[ID] Name" entries and then searching it for "[storedId]",
 * with the m_nVh index fields remembering where each "[nicht vorhanden]" placeholder sits. The
 * Gleis-2 Enabled flags are set before the Gleis-2 loading and validation read them, and
 * ValueChanged is cleared last.
 */
namespace ESTWSpurplanEditor
{
    using System;
    using System.Windows.Forms;
    using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;

    public partial class Bahnuebergangsgruppe : UserControl, IGuiChangeObj
    {
        /// <summary> 
        /// Werte aus der Server-Datenstruktur in die GUI-Komponenten übernehmen 
        /// </summary> 
        private void GetValuesFromObj()
        {
            // With no object assigned, nothing is loaded and the controls keep their previous
            // content.
            if (m_objRef != null)
            {
                // The text fields take the stored strings as they are, with no parsing. Length,
                // speed, set time and the command fields are only checked in the validation at the
                // end, so a bad stored value still appears and gets an error mark instead of being
                // rejected.
                this.textBoxName.Text = this.m_objRef.Name;
                // The crossing's own command is also the reference for both track commands. Each
                // track command is later compared with this text box, so it must be filled before
                // that validation runs.
                this.textBoxStellbefehl.Text = this.m_objRef.Stellbefehl;
                // Gleislaenge is later checked with IsValidGleisLength from ESTWRootWeichengruppe,
                // and an empty text gets its own message before that check is reached.
                this.textBoxGleislaenge.Text = this.m_objRef.Gleislaenge;
                // Track 1's speed is always loaded, whereas the Gleis-2 speed further down is only
                // copied when its group box is enabled.
                this.textBoxKmhMaxGeradeGleis1.Text = this.m_objRef.KmhMaxGerade;
                // MaxStellzeit follows the same pattern in the validation, using
                // IsValidMaxStellzeit after the empty-text check.
                this.textBoxMaxStellzeit.Text = this.m_objRef.MaxStellzeit;
                // The km text only has to be non-empty to pass the validation below. No format is
                // checked.
                this.textBoxkmText.Text = this.m_objRef.KmText;
                // Both track commands are copied here whether or not a second track exists.
                this.textBoxStellbefehlGleis1.Text = this.m_objRef.StellbefehlGleis1;
                // This is loaded even when the second track is absent. The Gleis-1 check compares
                // against this text box, so a stored Gleis-2 command equal to Gleis 1 still flags
                // the Gleis-1 box, while the disabled Gleis-2 box itself gets no error.
                this.textBoxStellbefehlGleis2.Text = this.m_objRef.StellbefehlGleis2;
                // A gauge that matches none of these values leaves the radio buttons for track 1
                // unchanged. The same applies to track 2 below.
                if (this.m_objRef.LOKSteuerungGleis1.Spurbreite == SpurbreiteType.SpurZ)
                {
                    // LOKSteuerungGleis1 is read without a null check, so the object must carry a
                    // track-1 control record here. Each matching gauge value sets one of the six
                    // track-1 buttons.
                    this.radioButtonSpurZ1.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis1.Spurbreite == SpurbreiteType.SpurN)
                {
                    this.radioButtonSpurN1.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis1.Spurbreite == SpurbreiteType.SpurTT)
                {
                    this.radioButtonSpurTT1.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis1.Spurbreite == SpurbreiteType.SpurH0)
                {
                    this.radioButtonSpurH01.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis1.Spurbreite == SpurbreiteType.SpurNull)
                {
                    this.radioButtonSpurNull1.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis1.Spurbreite == SpurbreiteType.SpurEins)
                {
                    this.radioButtonSpur11.Checked = true;
                }
                // Track 2's gauge is read before the second track's controls are enabled or
                // disabled, so its buttons reflect the stored value even on a crossing with one
                // track. LOKSteuerungGleis2 is likewise dereferenced without a check.
                if (this.m_objRef.LOKSteuerungGleis2.Spurbreite == SpurbreiteType.SpurZ)
                {
                    this.radioButtonSpurZ2.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis2.Spurbreite == SpurbreiteType.SpurN)
                {
                    this.radioButtonSpurN2.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis2.Spurbreite == SpurbreiteType.SpurTT)
                {
                    this.radioButtonSpurTT2.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis2.Spurbreite == SpurbreiteType.SpurH0)
                {
                    this.radioButtonSpurH02.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis2.Spurbreite == SpurbreiteType.SpurNull)
                {
                    this.radioButtonSpurNull2.Checked = true;
                }
                else if (this.m_objRef.LOKSteuerungGleis2.Spurbreite == SpurbreiteType.SpurEins)
                {
                    this.radioButtonSpur12.Checked = true;
                }
                // Each checkbox is set in both branches, so a check mark from the previously shown
                // object never carries over. The radio-button groups above do not work this way.
                if (this.m_objRef.IsStrecke)
                {
                    this.checkBoxIsStrecke.Checked = true;
                }
                else
                {
                    this.checkBoxIsStrecke.Checked = false;
                }
                // Self-block for track 1 uses the same assignment in both directions.
                if (this.m_objRef.IsSelbstblockGleis1)
                {
                    this.checkBoxIsSelbstblockGleis1.Checked = true;
                }
                else
                {
                    this.checkBoxIsSelbstblockGleis1.Checked = false;
                }
                // Track 2's self-block state is loaded before the checkbox is enabled or disabled
                // below, so a disabled checkbox still shows the stored value.
                if (this.m_objRef.IsSelbstblockGleis2)
                {
                    this.checkBoxIsSelbstblockGleis2.Checked = true;
                }
                else
                {
                    this.checkBoxIsSelbstblockGleis2.Checked = false;
                }
                // Loading always overwrites the stored Einbaurichtung with Item1nach2, so the
                // object is changed even if the user edits nothing.
                m_objRef.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                // Clearing removes the old entries and with them the old selection. That
                // guarantees the placeholder added next is the first entry of each list.
                this.listBoxHWPortStrassensignal1.Items.Clear();
                this.listBoxHWPortStrassensignal2.Items.Clear();
                this.listBoxHWPortSchranke1.Items.Clear();
                this.listBoxHWPortSchranke2.Items.Clear();
                this.listBoxHWPortAusfahrtSchranke1.Items.Clear();
                this.listBoxHWPortAusfahrtSchranke2.Items.Clear();
                // The placeholder is added first, so m_nVhHwPortIndex is 0. The five other port
                // lists get their placeholder in the same order and also hold it at index 0, which
                // is why this one index is shared by all six lists.
                this.m_nVhHwPortIndex = this.listBoxHWPortStrassensignal1.Items.Add("[nicht vorhanden]");
                this.listBoxHWPortStrassensignal2.Items.Add("[nicht vorhanden]");
                this.listBoxHWPortSchranke1.Items.Add("[nicht vorhanden]");
                this.listBoxHWPortSchranke2.Items.Add("[nicht vorhanden]");
                this.listBoxHWPortAusfahrtSchranke1.Items.Add("[nicht vorhanden]");
                this.listBoxHWPortAusfahrtSchranke2.Items.Add("[nicht vorhanden]");
                // HW ports with an empty ID are skipped, because they could not be found again by
                // the "[ID]" search used below.
                int nAnz = Form1.m_estwRoot.AllHWPorts.Length;
                // Ports are added to all six lists in the same pass and in AllHWPorts order, so
                // one port has the same index in every list. For example, the third port with a
                // non-empty ID is at index 3 everywhere, after the placeholder at 0.
                for (int nCnt = 0; nCnt < nAnz; nCnt++)
                {
                    ESTWRootHWPortGruppe hwPort = Form1.m_estwRoot.AllHWPorts[nCnt];
                    if (!string.IsNullOrEmpty(hwPort.ID))
                    {
                        // Entries use the form "[ID] Name". The port validation at the end takes
                        // characters 1 to 6 of the selected text as the ID, so "[ABC123] Name"
                        // yields "ABC123".
                        listBoxHWPortStrassensignal1.Items.Add("[" + hwPort.ID + "] " + hwPort.Name);
                        listBoxHWPortStrassensignal2.Items.Add("[" + hwPort.ID + "] " + hwPort.Name);
                        listBoxHWPortSchranke1.Items.Add("[" + hwPort.ID + "] " + hwPort.Name);
                        listBoxHWPortSchranke2.Items.Add("[" + hwPort.ID + "] " + hwPort.Name);
                        listBoxHWPortAusfahrtSchranke1.Items.Add("[" + hwPort.ID + "] " + hwPort.Name);
                        // Ports with an empty ID appear in none of the six lists, so all six lists
                        // keep equal lengths and matching indices.
                        listBoxHWPortAusfahrtSchranke2.Items.Add("[" + hwPort.ID + "] " + hwPort.Name);
                    }
                }
                // Gewählte Ports suchen und einstellen 
                if (!string.IsNullOrEmpty(this.m_objRef.HWPortSchranke1))
                {
                    // FindString does a prefix search, so the bracketed ID only matches an entry
                    // that starts with "[ID]". A match at index 0 would be the placeholder, so
                    // only results above 0 count as a real port. Example: ID "A1" finds "[A1]
                    // Name", but not "[A12] Name".
                    int nName = this.listBoxHWPortSchranke1.FindString("[" + this.m_objRef.HWPortSchranke1 + "]");
                    // A stored port that is not in the list, or an empty field, falls back to the
                    // placeholder and disables the goto button, so the button is only enabled when
                    // it has a real target.
                    if (nName > 0)
                    {
                        // ListBox.FindString ignores case, so a stored ID that differs from a port
                        // ID only in letter case still selects that port.
                        this.listBoxHWPortSchranke1.SelectedIndex = nName;
                        buttonGotoSchranke1.Enabled = true;
                    }
                    else
                    {
                        this.listBoxHWPortSchranke1.SelectedIndex = this.m_nVhHwPortIndex;
                        buttonGotoSchranke1.Enabled = false;
                    }
                }
                else
                {
                    // An empty stored port gives the same result as an unresolved one: the
                    // placeholder is selected and the goto button is turned off.
                    this.listBoxHWPortSchranke1.SelectedIndex = this.m_nVhHwPortIndex;
                    buttonGotoSchranke1.Enabled = false;
                }
                // The same lookup is repeated for each of the six port fields. Each block touches
                // only its own list and its own goto button, so their order does not matter.
                if (!string.IsNullOrEmpty(this.m_objRef.HWPortSchranke2))
                {
                    int nName = this.listBoxHWPortSchranke2.FindString("[" + this.m_objRef.HWPortSchranke2 + "]");
                    if (nName > 0)
                    {
                        this.listBoxHWPortSchranke2.SelectedIndex = nName;
                        buttonGotoSchranke2.Enabled = true;
                    }
                    else
                    {
                        this.listBoxHWPortSchranke2.SelectedIndex = this.m_nVhHwPortIndex;
                        buttonGotoSchranke2.Enabled = false;
                    }
                }
                else
                {
                    this.listBoxHWPortSchranke2.SelectedIndex = this.m_nVhHwPortIndex;
                    buttonGotoSchranke2.Enabled = false;
                }
                if (!string.IsNullOrEmpty(this.m_objRef.HWPortAusfahrtSchranke1))
                {
                    int nName = this.listBoxHWPortAusfahrtSchranke1.FindString("[" + this.m_objRef.HWPortAusfahrtSchranke1 + "]");
                    if (nName > 0)
                    {
                        this.listBoxHWPortAusfahrtSchranke1.SelectedIndex = nName;
                        buttonGotoAusfahrtSchranke1.Enabled = true;
                    }
                    else
                    {
                        this.listBoxHWPortAusfahrtSchranke1.SelectedIndex = this.m_nVhHwPortIndex;
                        buttonGotoAusfahrtSchranke1.Enabled = false;
                    }
                }
                else
                {
                    this.listBoxHWPortAusfahrtSchranke1.SelectedIndex = this.m_nVhHwPortIndex;
                    buttonGotoAusfahrtSchranke1.Enabled = false;
                }
                if (!string.IsNullOrEmpty(this.m_objRef.HWPortAusfahrtSchranke2))
                {
                    int nName = this.listBoxHWPortAusfahrtSchranke2.FindString("[" + this.m_objRef.HWPortAusfahrtSchranke2 + "]");
                    if (nName > 0)
                    {
                        this.listBoxHWPortAusfahrtSchranke2.SelectedIndex = nName;
                        buttonGotoAusfahrtSchranke2.Enabled = true;
                    }
                    else
                    {
                        this.listBoxHWPortAusfahrtSchranke2.SelectedIndex = this.m_nVhHwPortIndex;
                        buttonGotoAusfahrtSchranke2.Enabled = false;
                    }
                }
                else
                {
                    this.listBoxHWPortAusfahrtSchranke2.SelectedIndex = this.m_nVhHwPortIndex;
                    buttonGotoAusfahrtSchranke2.Enabled = false;
                }
                if (!string.IsNullOrEmpty(this.m_objRef.HWPortStrassensignal1))
                {
                    int nName = this.listBoxHWPortStrassensignal1.FindString("[" + this.m_objRef.HWPortStrassensignal1 + "]");
                    if (nName > 0)
                    {
                        this.listBoxHWPortStrassensignal1.SelectedIndex = nName;
                        buttonGotoStrassensignal1.Enabled = true;
                    }
                    else
                    {
                        this.listBoxHWPortStrassensignal1.SelectedIndex = this.m_nVhHwPortIndex;
                        buttonGotoStrassensignal1.Enabled = false;
                    }
                }
                else
                {
                    // After the six blocks, every port list has a selection at index 0 or above,
                    // either a matched port or the placeholder.
                    this.listBoxHWPortStrassensignal1.SelectedIndex = this.m_nVhHwPortIndex;
                    buttonGotoStrassensignal1.Enabled = false;
                }
                if (!string.IsNullOrEmpty(this.m_objRef.HWPortStrassensignal2))
                {
                    int nName = this.listBoxHWPortStrassensignal2.FindString("[" + this.m_objRef.HWPortStrassensignal2 + "]");
                    if (nName > 0)
                    {
                        this.listBoxHWPortStrassensignal2.SelectedIndex = nName;
                        buttonGotoStrassensignal2.Enabled = true;
                    }
                    else
                    {
                        this.listBoxHWPortStrassensignal2.SelectedIndex = this.m_nVhHwPortIndex;
                        buttonGotoStrassensignal2.Enabled = false;
                    }
                }
                else
                {
                    this.listBoxHWPortStrassensignal2.SelectedIndex = this.m_nVhHwPortIndex;
                    buttonGotoStrassensignal2.Enabled = false;
                }
                // The second track exists when either NextGruppe3 or NextGruppe4 is set. All the
                // Gleis-2 controls are switched on or off together here, and the later steps check
                // Enabled to decide whether to load and validate the Gleis-2 values.
                if (this.m_objRef.NextGruppe3 != null || this.m_objRef.NextGruppe4 != null)
                {
                    // Enabled on these controls is read back later in this method. WinForms
                    // reports a control as disabled when a parent is disabled, so those later
                    // checks follow the effective state, not only the value set here.
                    this.groupBoxGleisfreimeldungGleis2.Enabled = true;
                    this.groupBox3Nach4.Enabled = true;
                    this.groupBox4Nach3.Enabled = true;
                    this.groupBoxKmhMaxGeradeGleis2.Enabled = true;
                    // Only the checkbox is disabled. Its Checked value, loaded above, stays as it
                    // is.
                    this.checkBoxIsSelbstblockGleis2.Enabled = true;
                    this.groupBoxStellbefehlGleis2.Enabled = true;
                }
                else
                {
                    // A disabled Gleis-2 track-clear group also makes the validation turn
                    // buttonGoto3 off, even if the stored section was found in its list.
                    this.groupBoxGleisfreimeldungGleis2.Enabled = false;
                    this.groupBox3Nach4.Enabled = false;
                    this.groupBox4Nach3.Enabled = false;
                    this.groupBoxKmhMaxGeradeGleis2.Enabled = false;
                    this.checkBoxIsSelbstblockGleis2.Enabled = false;
                    this.groupBoxStellbefehlGleis2.Enabled = false;
                }
                // zweites Gleis 
                if (this.groupBoxKmhMaxGeradeGleis2.Enabled == true)
                {
                    // When the group is disabled, the text box is not touched and keeps whatever
                    // the previous object left in it. Its error is cleared in the validation.
                    this.textBoxKmhMaxGeradeGleis2.Text = this.m_objRef.KmhMaxGeradeGleis2;
                }
                // Bü-Signalisierung 
                if (this.m_objRef.BueType2nach1 == BUEType.HP)
                {
                    // Direction 2-to-1 drives the buttons numbered 1, and UES selects the LO
                    // button. A value other than these three leaves the group as it was.
                    this.radioButton1HP.Checked = true;
                }
                else if (this.m_objRef.BueType2nach1 == BUEType.FUE)
                {
                    this.radioButton1FUE.Checked = true;
                }
                else if (this.m_objRef.BueType2nach1 == BUEType.UES)
                {
                    this.radioButton1LO.Checked = true;
                }
                if (this.m_objRef.BueType1nach2 == BUEType.HP)
                {
                    // Direction 1-to-2 uses the same value-to-button mapping on the buttons
                    // numbered 2.
                    this.radioButton2HP.Checked = true;
                }
                else if (this.m_objRef.BueType1nach2 == BUEType.FUE)
                {
                    this.radioButton2FUE.Checked = true;
                }
                else if (this.m_objRef.BueType1nach2 == BUEType.UES)
                {
                    this.radioButton2LO.Checked = true;
                }
                // The 4-to-3 and 3-to-4 signalling types are only applied when the XML marks them
                // as present (the Specified flag) and the second track is enabled. Otherwise the
                // radio buttons keep their previous state.
                if (this.m_objRef.BueType4nach3Specified && this.groupBox4Nach3.Enabled == true)
                {
                    // Direction 4-to-3 maps onto the buttons numbered 3, and 3-to-4 below onto
                    // those numbered 4.
                    if (this.m_objRef.BueType4nach3 == BUEType.HP)
                    {
                        this.radioButton3HP.Checked = true;
                    }
                    else if (this.m_objRef.BueType4nach3 == BUEType.FUE)
                    {
                        this.radioButton3FUE.Checked = true;
                    }
                    else if (this.m_objRef.BueType4nach3 == BUEType.UES)
                    {
                        this.radioButton3LO.Checked = true;
                    }
                }
                if (this.m_objRef.BueType3nach4Specified && this.groupBox3Nach4.Enabled == true)
                {
                    if (this.m_objRef.BueType3nach4 == BUEType.HP)
                    {
                        this.radioButton4HP.Checked = true;
                    }
                    else if (this.m_objRef.BueType3nach4 == BUEType.FUE)
                    {
                        this.radioButton4FUE.Checked = true;
                    }
                    else if (this.m_objRef.BueType3nach4 == BUEType.UES)
                    {
                        this.radioButton4LO.Checked = true;
                    }
                }
                // Aktivierung Bü-SiGr 
                if (this.radioButton1LO.Checked == true || this.radioButton2LO.Checked == true || this.radioButton3LO.Checked == true || this.radioButton4LO.Checked == true)
                {
                    // The signal-group box is enabled from the radio buttons, not from the object.
                    // A LO button left checked by an earlier object in a direction skipped above
                    // still enables it. For example, if 4-to-3 is unspecified but radioButton3LO
                    // is still checked, the group stays enabled.
                    this.groupBoxSignalgruppe.Enabled = true;
                }
                else
                {
                    this.groupBoxSignalgruppe.Enabled = false;
                }
                // Schrankenauswahl 
                if (this.m_objRef.Schranken == SchrankenType.Vollschranken)
                {
                    // For full barriers, an object without an automatic-clearing flag gets the
                    // flag written into it as specified and true, so loading changes the stored
                    // data.
                    this.radioButtonVoll.Checked = true;
                    // Migration vor 10/2019:                    
                    if (this.m_objRef.AutomatischFreimeldenSpecified == false)
                    {
                        // Specified is set first, so the block after this chain sees the flag as
                        // present and checks the automatic button again.
                        this.m_objRef.AutomatischFreimeldenSpecified = true;
                        this.m_objRef.AutomatischFreimelden = true;
                        this.radioButtonAutomatischFreimelden.Checked = true;
                    }
                }
                else if (this.m_objRef.Schranken == SchrankenType.Halbschranken)
                {
                    // Half barriers get no default for the clearing flag.
                    this.radioButtonHalb.Checked = true;
                }
                else
                {
                    // Any other barrier value checks the no-barrier button, so this group always
                    // gets a selection, unlike the other enum mappings.
                    this.radioButtonKeine.Checked = true;
                }
                // When the flag is absent on a type other than full barriers, neither option is
                // set, so the radio buttons keep their previous state.
                if (this.m_objRef.AutomatischFreimeldenSpecified == true)
                {
                    // Migration vor 10/2019
                    if (this.m_objRef.AutomatischFreimelden == true)
                    {
                        // Only the two radio buttons are touched here. The object's flag itself is
                        // not changed.
                        this.radioButtonAutomatischFreimelden.Checked = true;
                    }
                    else
                    {
                        this.radioButtonUHFBefehlVerwenden.Checked = true;
                    }
                }
                // The signal-group list is refilled from all signal groups on every load, so
                // groups added elsewhere since the last load appear.
                this.listBoxSignalgruppe.Items.Clear();
                // The error text is cleared before the list is rebuilt, so a message from an
                // earlier object does not stay on this control.
                m_nVhSignalIndex = listBoxSignalgruppe.Items.Add("[nicht vorhanden]");
                errorProvider.SetError(listBoxSignalgruppe, "");
                // nAnz is reused for each array walked below and is reassigned before every loop.
                nAnz = Form1.m_estwRoot.AllSignalgruppen.Length;
                for (int nCnt = 0; nCnt < nAnz; nCnt++)
                {
                    ESTWRootSignalgruppe signalgruppe = Form1.m_estwRoot.AllSignalgruppen[nCnt];
                    if (!string.IsNullOrEmpty(signalgruppe.ID))
                    {
                        // Only signal groups of type BUEUeberwachungssignal are offered. A stored
                        // ID for any other type finds no entry and ends up on the placeholder.
                        if (signalgruppe.Type == ESTWRootSignalgruppeType.BUEUeberwachungssignal)
                        {
                            // The entry format matches the ports, so the placeholder at 0 and any
                            // matched group above 0 can be told apart by index.
                            listBoxSignalgruppe.Items.Add("[" + signalgruppe.ID + "] " + signalgruppe.Name);
                        }
                    }
                }
                // The multi-selection is built up by adding one entry per stored ID. An ID that
                // cannot be found selects nothing; the placeholder at index 0 is selected only
                // when none of them is found.
                if (m_objRef.TransmitSignalbegriff != null && m_objRef.TransmitSignalbegriff.Length > 0)
                {
                    // bSelected turns true on the first stored ID that resolves and stays true.
                    bool bSelected = false;
                    int nLen = m_objRef.TransmitSignalbegriff.Length;
                    for (int i = 0; i < nLen; i++)
                    {
                        // TransmitSignalbegriff holds signal-group IDs, one per entry. A null
                        // entry builds the search text "[]", which matches no listed entry,
                        // because entries with an empty ID are skipped and the placeholder does
                        // not start with it.
                        int nName = listBoxSignalgruppe.FindString("[" + m_objRef.TransmitSignalbegriff[i] + "]");
                        if (nName > 0)
                        {
                            // When the list allows more than one selection, SetSelected adds this
                            // entry without deselecting earlier ones, so several stored IDs can
                            // show at once.
                            listBoxSignalgruppe.SetSelected(nName, true);
                            bSelected = true;
                        }
                    }
                    // The placeholder and the error are only set when none of the stored IDs
                    // matched. A list with one match and other stale IDs is shown without an
                    // error.
                    if (!bSelected)
                    {
                        // Only in this case is the placeholder selected. A partial match keeps
                        // just the entries that were found.
                        listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                        errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
                    }
                }
                else
                    listBoxSignalgruppe.SelectedIndex = m_nVhSignalIndex;
                // The track-clear lists for Gleis 1 and Gleis 2 have no placeholder entry, so a
                // match at index 0 is valid here and the checks below use >= 0. An unresolved ID
                // leaves the list with no selection, and the later validation reports "Auswahl
                // fehlt".
                this.listBoxGleisfreimeldungGleis1.Items.Clear();
                nAnz = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int nCnt = 0; nCnt < nAnz; nCnt++)
                {
                    // Entries follow AllGleisfreimeldegruppen order, and the same empty-ID filter
                    // is used for all four track-clear lists in this method.
                    ESTWRootGleisfreimeldegruppe freimeldungsgruppe = Form1.m_estwRoot.AllGleisfreimeldegruppen[nCnt];
                    if (!string.IsNullOrEmpty(freimeldungsgruppe.ID))
                    {
                        listBoxGleisfreimeldungGleis1.Items.Add("[" + freimeldungsgruppe.ID + "] " + freimeldungsgruppe.Name);
                    }
                }
                if (!string.IsNullOrEmpty(this.m_objRef.Gleisfreimeldung))
                {
                    int nName = this.listBoxGleisfreimeldungGleis1.FindString("[" + this.m_objRef.Gleisfreimeldung + "]");
                    if (nName >= 0)
                    {
                        this.listBoxGleisfreimeldungGleis1.SelectedIndex = nName;
                        // buttonGoto2 belongs to the Gleis-1 track-clear list. An unresolved ID
                        // leaves the list with no selection, because Items.Clear above removed any
                        // earlier one.
                        this.buttonGoto2.Enabled = true;
                    }
                    else
                    {
                        this.buttonGoto2.Enabled = false;
                    }
                }
                else
                {
                    this.buttonGoto2.Enabled = false;
                }
                // The Gleis-2 list is filled and searched even when the second track is disabled.
                this.listBoxGleisfreimeldungGleis2.Items.Clear();
                nAnz = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int nCnt = 0; nCnt < nAnz; nCnt++)
                {
                    ESTWRootGleisfreimeldegruppe freimeldungsgruppe = Form1.m_estwRoot.AllGleisfreimeldegruppen[nCnt];
                    if (!string.IsNullOrEmpty(freimeldungsgruppe.ID))
                    {
                        listBoxGleisfreimeldungGleis2.Items.Add("[" + freimeldungsgruppe.ID + "] " + freimeldungsgruppe.Name);
                    }
                }
                if (!string.IsNullOrEmpty(this.m_objRef.GleisfreimeldungGleis2))
                {
                    int nName = this.listBoxGleisfreimeldungGleis2.FindString("[" + this.m_objRef.GleisfreimeldungGleis2 + "]");
                    if (nName >= 0)
                    {
                        this.listBoxGleisfreimeldungGleis2.SelectedIndex = nName;
                        // The goto button state set here is replaced in the validation below,
                        // which turns it off whenever the Gleis-2 track-clear group is disabled.
                        this.buttonGoto3.Enabled = true;
                    }
                    else
                    {
                        this.buttonGoto3.Enabled = false;
                    }
                }
                else
                {
                    this.buttonGoto3.Enabled = false;
                }
                /* Einschaltung */
                this.listBoxEinschaltungGFM.Items.Clear();
                // Each trigger list gets its own placeholder index and clears its own error before
                // it is rebuilt. The loaded selection then follows the same rules as the signal
                // group: matches only count above index 0, and the error is set only when none of
                // the stored IDs matched.
                m_nVhGfmIndex = listBoxEinschaltungGFM.Items.Add("[nicht vorhanden]");
                errorProvider.SetError(listBoxEinschaltungGFM, "");

                // The trigger list offers the same track-clear sections as the Gleis lists, but
                // after a placeholder, so its indices are one higher. For example, the section at
                // 0 in the Gleis-1 list is at 1 here.
                nAnz = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int nCnt = 0; nCnt < nAnz; nCnt++)
                {
                    ESTWRootGleisfreimeldegruppe freimeldungsgruppe = Form1.m_estwRoot.AllGleisfreimeldegruppen[nCnt];
                    if (!string.IsNullOrEmpty(freimeldungsgruppe.ID))
                    {
                        listBoxEinschaltungGFM.Items.Add("[" + freimeldungsgruppe.ID + "] " + freimeldungsgruppe.Name);
                    }
                }
                if (m_objRef.BUEEinschaltungGFM != null && m_objRef.BUEEinschaltungGFM.Length > 0)
                {
                    // As with the signal groups, bSelected records whether any stored trigger ID
                    // resolved.
                    bool bSelected = false;
                    int nLen = m_objRef.BUEEinschaltungGFM.Length;
                    for (int i = 0; i < nLen; i++)
                    {
                        int nName = listBoxEinschaltungGFM.FindString("[" + m_objRef.BUEEinschaltungGFM[i] + "]");
                        if (nName > 0)
                        {
                            listBoxEinschaltungGFM.SetSelected(nName, true);
                            bSelected = true;
                        }
                        else
                        {
                            // Unlike the signal-group list, an unmatched ID selects the
                            // placeholder straight away, whether or not another ID matches. When
                            // none match, every pass has already selected it, so the check after
                            // the loop only needs to set the error.
                            listBoxEinschaltungGFM.SelectedIndex = m_nVhGfmIndex;
                        }
                    }
                    if (!bSelected)
                        errorProvider.SetError(listBoxEinschaltungGFM, "Auswahl fehlt");
                }
                else
                    listBoxEinschaltungGFM.SelectedIndex = m_nVhGfmIndex;
                /* Einschaltung Gleis2 */
                this.listBoxEinschaltungGFMGleis2.Items.Clear();
                // After Clear, this Add also returns 0, but track 2 keeps its own index field for
                // its placeholder.
                m_nVhGfmIndexGleis2 = listBoxEinschaltungGFMGleis2.Items.Add("[nicht vorhanden]");
                errorProvider.SetError(listBoxEinschaltungGFMGleis2, "");

                nAnz = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                for (int nCnt = 0; nCnt < nAnz; nCnt++)
                {
                    ESTWRootGleisfreimeldegruppe freimeldungsgruppe = Form1.m_estwRoot.AllGleisfreimeldegruppen[nCnt];
                    if (!string.IsNullOrEmpty(freimeldungsgruppe.ID))
                    {
                        listBoxEinschaltungGFMGleis2.Items.Add("[" + freimeldungsgruppe.ID + "] " + freimeldungsgruppe.Name);
                    }
                }
                // Gleis-2 trigger IDs follow the same rules, and this list is filled and searched
                // whether or not the second track is enabled.
                if (m_objRef.BUEEinschaltungGFMGleis2 != null && m_objRef.BUEEinschaltungGFMGleis2.Length > 0)
                {
                    bool bSelected = false;
                    int nLen = m_objRef.BUEEinschaltungGFMGleis2.Length;
                    for (int i = 0; i < nLen; i++)
                    {
                        int nName = listBoxEinschaltungGFMGleis2.FindString("[" + m_objRef.BUEEinschaltungGFMGleis2[i] + "]");
                        if (nName > 0)
                        {
                            listBoxEinschaltungGFMGleis2.SetSelected(nName, true);
                            bSelected = true;
                        }
                        else
                        {
                            listBoxEinschaltungGFMGleis2.SelectedIndex = m_nVhGfmIndexGleis2;
                        }
                    }
                    // With no match, the list is already on its placeholder from the loop, and
                    // only the error is added.
                    if (!bSelected)
                        errorProvider.SetError(listBoxEinschaltungGFMGleis2, "Auswahl fehlt");
                }
                else
                    listBoxEinschaltungGFMGleis2.SelectedIndex = m_nVhGfmIndexGleis2;
                // Einschaltung Kontakt 
                this.listBoxEinschaltungKontakt.Items.Clear();
                // The contact lists list track contacts instead of track-clear sections but use
                // the same placeholder and matching rules.
                m_nVhKontaktIndex = listBoxEinschaltungKontakt.Items.Add("[nicht vorhanden]");
                errorProvider.SetError(listBoxEinschaltungKontakt, "");

                // Contacts come from AllGleiskontakte, a different array, so the indices here do
                // not line up with the track-clear lists.
                nAnz = Form1.m_estwRoot.AllGleiskontakte.Length;
                for (int nCnt = 0; nCnt < nAnz; nCnt++)
                {
                    ESTWRootGleiskontakt gleiskontakt = Form1.m_estwRoot.AllGleiskontakte[nCnt];
                    if (!string.IsNullOrEmpty(gleiskontakt.ID))
                    {
                        listBoxEinschaltungKontakt.Items.Add("[" + gleiskontakt.ID + "] " + gleiskontakt.Name);
                    }
                }
                if (m_objRef.BUEEinschaltungKontakt != null && m_objRef.BUEEinschaltungKontakt.Length > 0)
                {
                    bool bSelected = false;
                    int nLen = m_objRef.BUEEinschaltungKontakt.Length;
                    for (int i = 0; i < nLen; i++)
                    {
                        // This uses the same per-ID lookup and immediate placeholder fallback as
                        // the track-clear triggers.
                        int nName = listBoxEinschaltungKontakt.FindString("[" + m_objRef.BUEEinschaltungKontakt[i] + "]");
                        if (nName > 0)
                        {
                            listBoxEinschaltungKontakt.SetSelected(nName, true);
                            bSelected = true;
                        }
                        else
                        {
                            listBoxEinschaltungKontakt.SelectedIndex = m_nVhKontaktIndex;
                        }
                    }
                    // The error appears only if none of the stored contact IDs was found.
                    if (!bSelected)
                        errorProvider.SetError(listBoxEinschaltungKontakt, "Auswahl fehlt");
                }
                else
                    listBoxEinschaltungKontakt.SelectedIndex = m_nVhKontaktIndex;
                // Einschaltung Kontakt Gleis2 
                this.listBoxEinschaltungKontaktGleis2.Items.Clear();
                m_nVhKontaktIndexGleis2 = listBoxEinschaltungKontaktGleis2.Items.Add("[nicht vorhanden]");
                errorProvider.SetError(listBoxEinschaltungKontaktGleis2, "");

                nAnz = Form1.m_estwRoot.AllGleiskontakte.Length;
                for (int nCnt = 0; nCnt < nAnz; nCnt++)
                {
                    ESTWRootGleiskontakt gleiskontakt = Form1.m_estwRoot.AllGleiskontakte[nCnt];
                    if (!string.IsNullOrEmpty(gleiskontakt.ID))
                    {
                        listBoxEinschaltungKontaktGleis2.Items.Add("[" + gleiskontakt.ID + "] " + gleiskontakt.Name);
                    }
                }
                // The Gleis-2 contacts repeat the rules of the Gleis-1 contact list in full, using
                // their own placeholder index.
                if (m_objRef.BUEEinschaltungKontaktGleis2 != null && m_objRef.BUEEinschaltungKontaktGleis2.Length > 0)
                {
                    bool bSelected = false;
                    int nLen = m_objRef.BUEEinschaltungKontaktGleis2.Length;
                    for (int i = 0; i < nLen; i++)
                    {
                        int nName = listBoxEinschaltungKontaktGleis2.FindString("[" + m_objRef.BUEEinschaltungKontaktGleis2[i] + "]");
                        if (nName > 0)
                        {
                            listBoxEinschaltungKontaktGleis2.SetSelected(nName, true);
                            bSelected = true;
                        }
                        else
                        {
                            listBoxEinschaltungKontaktGleis2.SelectedIndex = m_nVhKontaktIndexGleis2;
                        }
                    }
                    if (!bSelected)
                        errorProvider.SetError(listBoxEinschaltungKontaktGleis2, "Auswahl fehlt");
                }
                else
                    listBoxEinschaltungKontaktGleis2.SelectedIndex = m_nVhKontaktIndexGleis2;
                // Validierung                 
                //Name
                if (this.textBoxName.Text.Length == 0)
                    this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
                else if (this.m_objRef.IsUniqueName(this.textBoxName.Text) == false)
                    this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
                else
                    this.errorProvider.SetError(this.textBoxName, "");
                //Ausfahrtschranke1
                if (listBoxHWPortStrassensignal2.SelectedIndex == -1 &&
                    listBoxHWPortSchranke1.SelectedIndex == -1 &&
                    listBoxHWPortSchranke2.SelectedIndex == -1 &&
                    listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1 &&
                    listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1 &&
                    listBoxHWPortStrassensignal1.SelectedIndex == -1)
                    errorProvider.SetError(this.listBoxHWPortAusfahrtSchranke1, "Auswahl fehlt");
                else if (this.listBoxHWPortAusfahrtSchranke1.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(listBoxHWPortAusfahrtSchranke1.SelectedItem.ToString().Substring(1, 6)))
                    errorProvider.SetError(this.listBoxHWPortAusfahrtSchranke1, "HWPort wird mehrfach verwendet");
                else
                    errorProvider.SetError(this.listBoxHWPortAusfahrtSchranke1, "");
                //Ausfahrtschranke2
                if (listBoxHWPortStrassensignal2.SelectedIndex == -1 &&
                   listBoxHWPortSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortStrassensignal1.SelectedIndex == -1)
                    errorProvider.SetError(this.listBoxHWPortAusfahrtSchranke2, "Auswahl fehlt");
                else if (this.listBoxHWPortAusfahrtSchranke2.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(listBoxHWPortAusfahrtSchranke2.SelectedItem.ToString().Substring(1, 6)))
                    errorProvider.SetError(this.listBoxHWPortAusfahrtSchranke2, "HWPort wird mehrfach verwendet");
                else
                    errorProvider.SetError(this.listBoxHWPortAusfahrtSchranke2, "");
                //Schranke1
                if (listBoxHWPortStrassensignal2.SelectedIndex == -1 &&
                   listBoxHWPortSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortStrassensignal1.SelectedIndex == -1)
                    errorProvider.SetError(this.listBoxHWPortSchranke1, "Auswahl fehlt");
                else if (this.listBoxHWPortSchranke1.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(listBoxHWPortSchranke1.SelectedItem.ToString().Substring(1, 6)))
                    errorProvider.SetError(this.listBoxHWPortSchranke1, "HWPort wird mehrfach verwendet");
                else
                    errorProvider.SetError(this.listBoxHWPortSchranke1, "");
                //Schranke2
                if (listBoxHWPortStrassensignal2.SelectedIndex == -1 &&
                   listBoxHWPortSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortStrassensignal1.SelectedIndex == -1)
                    errorProvider.SetError(this.listBoxHWPortSchranke2, "Auswahl fehlt");
                else if (this.listBoxHWPortSchranke2.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(listBoxHWPortSchranke2.SelectedItem.ToString().Substring(1, 6)))
                    errorProvider.SetError(this.listBoxHWPortSchranke2, "HWPort wird mehrfach verwendet");
                else
                    errorProvider.SetError(this.listBoxHWPortSchranke2, "");
                //StSig1
                if (listBoxHWPortStrassensignal2.SelectedIndex == -1 &&
                   listBoxHWPortSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortStrassensignal1.SelectedIndex == -1)
                    errorProvider.SetError(this.listBoxHWPortStrassensignal1, "Auswahl fehlt");
                else if (this.listBoxHWPortStrassensignal1.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(listBoxHWPortStrassensignal1.SelectedItem.ToString().Substring(1, 6)))
                    errorProvider.SetError(this.listBoxHWPortStrassensignal1, "HWPort wird mehrfach verwendet");
                else
                    errorProvider.SetError(this.listBoxHWPortStrassensignal1, "");
                //StSig2
                if (listBoxHWPortStrassensignal2.SelectedIndex == -1 &&
                   listBoxHWPortSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke1.SelectedIndex == -1 &&
                   listBoxHWPortAusfahrtSchranke2.SelectedIndex == -1 &&
                   listBoxHWPortStrassensignal1.SelectedIndex == -1)
                    errorProvider.SetError(this.listBoxHWPortStrassensignal2, "Auswahl fehlt");
                else if (this.listBoxHWPortStrassensignal2.SelectedIndex > 0 && !this.m_objRef.IsUniqueHwPort(listBoxHWPortStrassensignal2.SelectedItem.ToString().Substring(1, 6)))
                    errorProvider.SetError(this.listBoxHWPortStrassensignal2, "HWPort wird mehrfach verwendet");
                else
                    errorProvider.SetError(this.listBoxHWPortStrassensignal2, "");
                //Gleisfreimeldung1
                if (this.listBoxGleisfreimeldungGleis1.SelectedIndex >= 0)
                    errorProvider.SetError(this.listBoxGleisfreimeldungGleis1, "");
                else
                    errorProvider.SetError(this.listBoxGleisfreimeldungGleis1, "Auswahl fehlt");
                //Stellbefehl 
                if (this.textBoxStellbefehl.Text.Length == 0)
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
                else if (this.textBoxStellbefehl.Text != this.textBoxStellbefehl.Text.ToUpper())
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
                else if (this.m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text) ==
                    false)
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                else
                    this.errorProvider.SetError(this.textBoxStellbefehl, "");
                // A track command needs a value, must be all upper case and must be unique. It
                // must also differ from the crossing's command and from the other track's command,
                // and the first failing rule decides the message. Example: "ab" reports the case
                // rule, not a uniqueness clash.
                if (this.textBoxStellbefehlGleis1.Text.Length == 0)
                    this.errorProvider.SetError(this.textBoxStellbefehlGleis1, "Eingabewert fehlt");
                else if (this.textBoxStellbefehlGleis1.Text != this.textBoxStellbefehlGleis1.Text.ToUpper())
                    this.errorProvider.SetError(this.textBoxStellbefehlGleis1, "Nur Großschreibung für Stellbefehl erlaubt");
                else if (this.m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehlGleis1.Text) == false)
                    this.errorProvider.SetError(this.textBoxStellbefehlGleis1, "Stellbefehl ist nicht eindeutig");
                else if (this.textBoxStellbefehlGleis1.Text == this.textBoxStellbefehl.Text)
                    this.errorProvider.SetError(this.textBoxStellbefehlGleis1, "Stellbefehl Gleis muss sich vom Stellbefehl BÜ unterscheiden");
                else if (this.textBoxStellbefehlGleis1.Text == this.textBoxStellbefehlGleis2.Text)
                    this.errorProvider.SetError(this.textBoxStellbefehlGleis1, "Stellbefehl Gleis 1 muss sich vom Stellbefehl Gleis 2 unterscheiden");
                else
                    this.errorProvider.SetError(this.textBoxStellbefehlGleis1, "");
                // A disabled second track clears the Gleis-2 error instead of validating it. That
                // way a message left over from an earlier object does not stay on the hidden
                // control.
                if (this.groupBoxStellbefehlGleis2.Enabled)
                {
                    // Each Gleis-2 rule mirrors the Gleis-1 rules, and the first failing rule
                    // again decides the message. For example, if both track commands are "W1",
                    // upper case and accepted as unique, each box gets a message saying it must
                    // differ from the other track.
                    if (this.textBoxStellbefehlGleis2.Text.Length == 0)
                        this.errorProvider.SetError(this.textBoxStellbefehlGleis2, "Eingabewert fehlt");
                    else if (this.textBoxStellbefehlGleis2.Text != this.textBoxStellbefehlGleis2.Text.ToUpper())
                        this.errorProvider.SetError(this.textBoxStellbefehlGleis2, "Nur Großschreibung für Stellbefehl erlaubt");
                    else if (this.m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehlGleis2.Text) == false)
                        this.errorProvider.SetError(this.textBoxStellbefehlGleis2, "Stellbefehl ist nicht eindeutig");
                    else if (this.textBoxStellbefehlGleis2.Text == this.textBoxStellbefehl.Text)
                        this.errorProvider.SetError(this.textBoxStellbefehlGleis2, "Stellbefehl Gleis muss sich vom Stellbefehl BÜ unterscheiden");
                    else if (this.textBoxStellbefehlGleis1.Text == this.textBoxStellbefehlGleis2.Text)
                        this.errorProvider.SetError(this.textBoxStellbefehlGleis2, "Stellbefehl Gleis 2 muss sich vom Stellbefehl Gleis 1 unterscheiden");
                    else
                        this.errorProvider.SetError(this.textBoxStellbefehlGleis2, "");
                }
                else
                    this.errorProvider.SetError(this.textBoxStellbefehlGleis2, "");
                //Gleislänge 
                if (this.textBoxGleislaenge.Text.Length == 0)
                    this.errorProvider.SetError(this.textBoxGleislaenge, "Eingabewert fehlt");
                else if (ESTWRootWeichengruppe.IsValidGleisLength(this.textBoxGleislaenge.Text) == false)
                    this.errorProvider.SetError(this.textBoxGleislaenge, "Ungültiger Zahlenwert (richtig n >= 0)");
                else
                    this.errorProvider.SetError(this.textBoxGleislaenge, "");
                //KmhMax1
                if (this.textBoxKmhMaxGeradeGleis1.Text.Length == 0)
                    this.errorProvider.SetError(this.textBoxKmhMaxGeradeGleis1, "Eingabewert fehlt");
                else if (ESTWRootWeichengruppe.IsValidKmhMax(this.textBoxKmhMaxGeradeGleis1.
                    Text) == false)
                    this.errorProvider.SetError(this.textBoxKmhMaxGeradeGleis1, "Ungültiger Zahlenwert (richtig n >= 0)");
                else
                    this.errorProvider.SetError(this.textBoxKmhMaxGeradeGleis1, "");
                //MaxStellzeit
                if (this.textBoxMaxStellzeit.Text.Length == 0)
                    this.errorProvider.SetError(this.textBoxMaxStellzeit, "Eingabewert fehlt");
                else if (ESTWRootWeichengruppe.IsValidMaxStellzeit(this.textBoxMaxStellzeit.
                    Text) == false)
                    this.errorProvider.SetError(this.textBoxMaxStellzeit, "Ungültiger Zahlenwert (richtig n >= 0)");
                else
                    this.errorProvider.SetError(this.textBoxMaxStellzeit, "");
                // The Gleis-2 speed is only checked when its group is enabled, which matches when
                // it was loaded above.
                if (this.groupBoxKmhMaxGeradeGleis2.Enabled == true)
                {
                    // This is the same IsValidKmhMax check from ESTWRootWeichengruppe that track 1
                    // uses, after the same empty-text check.
                    if (this.textBoxKmhMaxGeradeGleis2.Text.Length == 0)
                        this.errorProvider.SetError(this.textBoxKmhMaxGeradeGleis2, "Eingabewert fehlt");
                    else if (ESTWRootWeichengruppe.IsValidKmhMax(this.textBoxKmhMaxGeradeGleis2.
                        Text) == false)
                        this.errorProvider.SetError(this.textBoxKmhMaxGeradeGleis2, "Ungültiger Zahlenwert (richtig n >= 0)");
                    else
                        this.errorProvider.SetError(this.textBoxKmhMaxGeradeGleis2, "");
                }
                else
                    this.errorProvider.SetError(this.textBoxKmhMaxGeradeGleis2, "");
                // Gleisfreimeldungsgruppe Gleis 2 
                if (this.groupBoxGleisfreimeldungGleis2.Enabled == true)
                {
                    // Here the Gleis-2 track-clear selection decides both its error and
                    // buttonGoto3, replacing the button state set while loading. This list has no
                    // placeholder, so any index of 0 or above counts as a choice.
                    if (this.listBoxGleisfreimeldungGleis2.SelectedIndex >= 0)
                    {
                        this.errorProvider.SetError(this.listBoxGleisfreimeldungGleis2, "");
                        this.buttonGoto3.Enabled = true;
                    }
                    else
                    {
                        this.errorProvider.SetError(this.listBoxGleisfreimeldungGleis2, "Auswahl fehlt");
                        this.buttonGoto3.Enabled = false;
                    }
                }
                else
                {
                    // With the second track disabled, both the error and the goto button are
                    // cleared, whatever the list holds.
                    this.errorProvider.SetError(this.listBoxGleisfreimeldungGleis2, "");
                    this.buttonGoto3.Enabled = false;
                }
                //km-Text
                if (string.IsNullOrEmpty(this.textBoxkmText.Text))
                    this.errorProvider.SetError(this.textBoxkmText, "Eingabewert fehlt");
                else
                    this.errorProvider.SetError(this.textBoxkmText, "");
                //Signalgruppe
                if (this.listBoxSignalgruppe.SelectedIndex == 0)
                    this.errorProvider.SetError(this.listBoxSignalgruppe, "");
                else if (this.listBoxSignalgruppe.SelectedIndex > 0)
                    this.errorProvider.SetError(this.listBoxSignalgruppe, "");
                else
                    this.errorProvider.SetError(this.listBoxSignalgruppe, "Auswahl fehlt");
                // The label on the main form names the kind of object now being edited.
                this.m_frmForm1.labelEditObjectType.Text = "Spurgruppe Bahnübergang";
                // This is reset only after every control has been filled, because the assignments
                // above can raise the controls' change events. Moving it earlier would leave the
                // panel marked as modified straight after loading.
                this.ValueChanged = false;
                // The track-plan view gets the same object reference as the form, so both show the
                // crossing that was just loaded.
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(this.m_objRef);
            }
        }
    }
}
