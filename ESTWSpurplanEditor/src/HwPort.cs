/*
 * Loads one hardware port record (ESTWRootHWPortGruppe) into a WinForms editor, tracks the user's
 * edits and writes them back to the record. Init stores the main form, and SetObjRef hands in the
 * port; when the port differs from the current one, GetValuesFromObj asks the root for every
 * object that references the port ID. Depending on whether it finds one, several or none, it locks
 * or frees the input/output choice, may correct the record itself, and refills every list box.
 * Each control handler sets ValueChanged, which enables Apply; Apply runs SetValuesToObj and then
 * refreshes the main form's port view with m_bGuiUpdate raised, and while that flag is up
 * CheckValueChanged returns false without asking. m_RefObject holds the single referencing object
 * and is shared by the loader, the state-name helpers and the state mapping dialog. Init has to
 * run before SetObjRef, because GetValuesFromObj writes a caption on the main form.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 
    /// </summary>
    public partial class HwPort : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HwPort"/> class.
        /// </summary>
        public HwPort()
        {
            // Builds the control tree and wires every handler. textBoxName_TextChanged, the goto
            // buttons and the dialog buttons read m_objRef without a null check, so they expect
            // SetObjRef to have supplied a port before the user can touch the controls.
            InitializeComponent();
        }

        /// <summary>
        /// Inits the specified frm form1.
        /// </summary>
        /// <param name="frmForm1">The frm_form1.</param>
        public void Init( Form1 frmForm1 )
        {
            // The main form is used by GetValuesFromObj (caption label), the Apply, Cancel and
            // goto handlers, and the hint logic in SetValuesToObj, so this call must come before
            // the first SetObjRef with a real port.
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// Sets the obj ref.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public void SetObjRef( IUniqueID obj)
        {
            // Compared before m_objRef is overwritten, so the controls reload only when a
            // different object arrives. Passing the same port again keeps unsaved edits in the
            // controls. If obj is not an ESTWRootHWPortGruppe, the "as" cast yields null and
            // GetValuesFromObj then does nothing, because it checks m_objRef first.
            bool bLoadValuesFromObj = m_objRef != obj;
            if( obj != null )
            {
                //----------------------------------------------------------------------------------------------------------------------
                // ESTWRootHWPortGruppe   M_objRef darf null sein, wenn es keinen Slave in einem Spurplan in einer anderen
                // Gruppe gibt, welcher diesen HWPort referenziert !
                m_objRef = obj as ESTWRootHWPortGruppe;
                //----------------------------------------------------------------------------------------------------------------------
                if( bLoadValuesFromObj )
                    GetValuesFromObj();
            }
            else
            {
                // A null object only drops the reference; the controls keep showing the previous
                // port's values until the next load.
                m_objRef = null;
            }
        }

        /// <summary>
        /// Checks the value changed.
        /// </summary>
        /// <returns></returns>
        public bool CheckValueChanged()
        {
            // Returns true only when there are unsaved edits, no internal refresh is running and
            // the user answers Yes. In every other case it returns false without showing a dialog.
            bool bRetValue = false;
            // m_bGuiUpdate is raised around each m_frmForm1.UpdateHwPorts call in this class, so a
            // check made during that refresh skips the question.
            if( ValueChanged && !m_bGuiUpdate )
            {
                if( MessageBox.Show( "Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question ) == DialogResult.Yes )
                {
                    bRetValue = true;
                }
            }
            return bRetValue;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [value changed].
        /// </summary>
        /// <value><c>true</c> if [value changed]; otherwise, <c>false</c>.</value>
        public bool ValueChanged
        {
            // The flag is the only dirty marker of the editor. Control handlers set it to true,
            // SetValuesToObj clears it, and GetValuesFromObj finally sets it to whether the record
            // itself had to be corrected.
            get { return m_bValueChanged; }
            set
            {
                // The setter mirrors the flag into buttonApply.Enabled, so Apply is available
                // exactly while the flag is true.
                m_bValueChanged = value;
                if( m_bValueChanged ) buttonApply.Enabled = true;
                else buttonApply.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds every control from m_objRef and, on the way, brings the record in line with
        /// what references it (Type, Item, TypeSpecified, ProtokollSpecified). Many assignments
        /// below fire control handlers that set ValueChanged to true; the final assignment of
        /// bValueChanged overrides them, so after loading, Apply is enabled only if the record was
        /// corrected or a placeholder name was inserted.
        /// </summary>
        private void GetValuesFromObj()
        {
            // Collects whether the record itself was altered during loading. A correction such as
            // a forced type switch leaves Apply enabled, so the user can persist it.
            bool bValueChanged = false;

            if( m_objRef != null )
            {
                // Reset first, so that flags and visibility from a previously shown port cannot
                // carry over into the branches below.
                groupBoxAusgangszustaende.Visible = false;
                groupBoxMehrfachAdressen.Visible = false;
                radioButtonAusgang.Checked = false;
                radioButtonEingang.Checked = false;
                checkBoxVorAdressieren.Checked = false;

                //---------------------------------------------------------------------------------
                // testen, ob es einen Referenz Eintrag in einem Spurplan gibt
                //---------------------------------------------------------------------------------
                object[] arrResults = Form1.m_estwRoot.GetReferencesHwPort( m_objRef.ID );
                // Cleared so that later decisions (Wertebereich filtering, state mapping) only see
                // a referencing object found for this port.
                m_RefObject = null;

                // Exactly one referencing object: the port direction is taken from that object and
                // the radio buttons are locked. With several or no references, the user chooses
                // the direction.
                if( arrResults.Length == 1 )
                {
                    // ein HWPort Reference gefunden
                    m_RefObject = arrResults[0];
                    // State mapping is offered only for outputs. It is disabled for a port already
                    // stored as a specified input, and for referrers of type Gleisfreimeldegruppe
                    // or ZNGruppe, whatever direction they report. This test uses the type as
                    // stored, before the correction below.
                    if( ( m_objRef.Type == HWPortType.Eingang && m_objRef.TypeSpecified ) || m_RefObject is ESTWRootGleisfreimeldegruppe || m_RefObject is ESTWRootZNGruppe )
                    {
                        buttonStateMapping.Enabled = false;
                    }
                    else
                    {
                        buttonStateMapping.Enabled = true;
                    }
                    // A direct cast: every referencing object reaching this point is expected to
                    // implement IUniqueHwPort, otherwise an InvalidCastException is thrown.
                    IUniqueHwPort guiElement = (IUniqueHwPort)m_RefObject;
                    if( guiElement.IsEingang( m_objRef.ID ) )
                    {
                        radioButtonEingang.Checked = true;
                        // Item holds a direction-specific object (HWEingang or HWAusgang), so a
                        // type switch discards it. For example, a record stored as Ausgang whose
                        // referrer reports an input ends with Type = Eingang, Item = null and
                        // bValueChanged = true.
                        if( m_objRef.Type != HWPortType.Eingang )
                        {
                            m_objRef.Type = HWPortType.Eingang;
                            m_objRef.Item = null;
                            bValueChanged = true;
                        }
                    }
                    else
                    {
                        // Mirror of the input case: a referrer that does not report an input
                        // forces Ausgang and drops an input-shaped Item.
                        radioButtonAusgang.Checked = true;
                        if( m_objRef.Type != HWPortType.Ausgang )
                        {
                            m_objRef.Type = HWPortType.Ausgang;
                            m_objRef.Item = null;
                            bValueChanged = true;
                        }
                    }
                    // Type was never committed. The change flag enables Apply, and SetValuesToObj
                    // then sets TypeSpecified to true.
                    if( !m_objRef.TypeSpecified )
                    {
                        bValueChanged = true;
                    }
                    // Locked because the direction follows from the referrer; only the
                    // single-reference case gets a target for buttonGoto2.
                    radioButtonEingang.Enabled = false;
                    radioButtonAusgang.Enabled = false;
                    buttonGoto2.Enabled = true;
                    // Runs after the possible Item reset above, so a port whose Item was just
                    // discarded shows no "User defined" hint.
                    CondititionalSetHintUserdefined();
                }
                else if( arrResults.Length > 1 )
                {
                    // mehrere HWPort Reference gefunden
                    radioButtonEingang.Enabled = true;
                    // Several referencing objects: the direction stays editable, nothing is
                    // corrected, and the hint label reports the ambiguity in red.
                    radioButtonAusgang.Enabled = true;
                    buttonGoto2.Enabled = false;
                    buttonStateMapping.Enabled = false;
                    labelUserDefined.Text = "HWPort REF>1 !!";
                    labelUserDefined.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    // kein HWPort Referenz gefunden
                    radioButtonEingang.Enabled = true;
                    // No referencing object: the record is stripped back to an unconfigured state.
                    // Each of TypeSpecified, Item and ProtokollSpecified that was still set is
                    // cleared and counts as a change.
                    radioButtonAusgang.Enabled = true;
                    buttonGoto2.Enabled = false;
                    buttonStateMapping.Enabled = false;
                    if( m_objRef.TypeSpecified )
                    {
                        m_objRef.TypeSpecified = false;
                        bValueChanged = true;
                    }
                    if( m_objRef.Item != null )
                    {
                        m_objRef.Item = null;
                        bValueChanged = true;
                    }
                    if( m_objRef.ProtokollSpecified )
                    {
                        m_objRef.ProtokollSpecified = false;
                        bValueChanged = true;
                    }
                    labelUserDefined.Text = "HWPort REF=0 !!";
                    labelUserDefined.ForeColor = System.Drawing.Color.Red;
                }
                //---------------------------------------------------------------------------------

                textBoxName.Text = m_objRef.Name;
                // The same checks as textBoxName_TextChanged, repeated here because assigning an
                // unchanged text does not raise TextChanged. An empty name and the placeholder
                // "HW_" both count as missing.
                if( ( textBoxName.Text.Length == 0 ) || ( textBoxName.Text == "HW_" ) )
                {
                    errorProvider.SetError( textBoxName, "Eingabewert fehlt" );
                }
                else if( m_objRef.IsUniqueName( textBoxName.Text ) == false )
                {
                    errorProvider.SetError( textBoxName, "Name ist nicht eindeutig" );
                }
                else
                {
                    errorProvider.SetError( textBoxName, "" );
                }

                // fülle Dekoder Combobox
                // Die Strings in eckigen Klammern sind geklammert der erlauben HSI-USB Channels.
                listBoxHWDLL.Items.Clear();
                // The list layout is fixed: index 0 is the placeholder (its index is kept in
                // m_nVhHwdllIndex), indices 1 to CONST_HSI_USB (4) are the HSI-USB entries, and
                // every higher index is a channel of a configured hardware DLL. The goto logic and
                // SetValuesToObj depend on this order.
                m_nVhHwdllIndex = listBoxHWDLL.Items.Add( "[nicht vorhanden]" );    // hat immer Index 0 
                listBoxHWDLL.Items.Add( "[HSI-USB 1]" ); // hat immer Index 1 
                listBoxHWDLL.Items.Add( "[HSI-USB 2]" ); // hat immer Index 2
                listBoxHWDLL.Items.Add( "[HSI-USB 3]" ); // hat immer Index 3 
                listBoxHWDLL.Items.Add( "[HSI-USB 4]" ); // hat immer Index 4 
                // Channels are appended DLL by DLL in the order given by the root. A DLL with a
                // null or empty Channels array adds nothing.
                ESTWRootHWDLL[] allHWDLLs = Form1.m_estwRoot.AllHWDLLs;
                if( allHWDLLs != null )
                {
                    foreach( var hwDll in allHWDLLs )
                    {
                        ESTWRootHWDLLChannel[] allHWDLLChannel = hwDll.Channels;
                        if( allHWDLLChannel != null && allHWDLLChannel.Length > 0 )
                        {
                            foreach( var dllChannel in allHWDLLChannel )
                            {
                                listBoxHWDLL.Items.Add( "[" + dllChannel.Name + "]" );
                            }
                        }
                    }
                }

                // FindString returns the first item whose text starts with the given string,
                // ignoring case, or -1. Stored "HSI-USB 2" finds "[HSI-USB 2]" at index 2, so the
                // goto button stays off; a DLL channel at index 6 enables it. No match, or a match
                // on index 0, falls back to the placeholder.
                int nItemIndex = listBoxHWDLL.FindString( "[" + m_objRef.ChannelName + "]" );
                if( ( nItemIndex > 0 ) && ( nItemIndex <= CONST_HSI_USB ) )
                {
                    listBoxHWDLL.SelectedIndex = nItemIndex;
                    buttonGoto.Enabled = false;
                }
                else if( nItemIndex > CONST_HSI_USB )
                {
                    listBoxHWDLL.SelectedIndex = nItemIndex;
                    buttonGoto.Enabled = true;
                }
                else
                {
                    listBoxHWDLL.SelectedIndex = m_nVhHwdllIndex;
                }

                // Setting SelectedIndex above already ran listBoxHWDLL_SelectedValueChanged, which
                // marks index 0 as wrong unless simulation mode is on. This ladder then sets the
                // error and goto state again; index 0 ends up with no error here, regardless of
                // simulation mode.
                if( listBoxHWDLL.SelectedIndex == 0 )
                {
                    errorProvider.SetError( listBoxHWDLL, "" );
                    buttonGoto.Enabled = false;
                }
                else if( ( listBoxHWDLL.SelectedIndex > 0 ) && ( listBoxHWDLL.SelectedIndex <= CONST_HSI_USB ) )
                {
                    errorProvider.SetError( listBoxHWDLL, "" );
                    buttonGoto.Enabled = false;
                }
                else if( listBoxHWDLL.SelectedIndex > CONST_HSI_USB )
                {
                    errorProvider.SetError( listBoxHWDLL, "" );
                    buttonGoto.Enabled = true;
                }
                else
                {
                    errorProvider.SetError( listBoxHWDLL, "Auswahl fehlt" );
                    buttonGoto.Enabled = false;
                }

                // ggf. zwangsweise auf Eingang stellen
                if( ( m_objRef.Type == HWPortType.Eingang ) && m_objRef.TypeSpecified )
                {
                    // A stored, specified input forces the input radio button and disables the
                    // second address and bit, even when the reference branch above set nothing.
                    radioButtonEingang.Checked = true;
                    groupBoxAdresse2.Enabled = false;
                    groupBoxBit2.Enabled = false;
                }

                // Aktualisiere die Fehlermeldung! Ferner UI-Komponenten aktivieren
                if( m_objRef.TypeSpecified )
                {
                    // With a committed type the missing-reference error is cleared, and outputs
                    // get the state mapping and multi-address groups. Without a committed type,
                    // both groups stay visible next to the error.
                    errorProvider.SetError( labelError, "" );
                    if( m_objRef.Type == HWPortType.Ausgang )
                    {
                        radioButtonAusgang.Checked = true;
                        groupBoxAusgangszustaende.Visible = true;
                        groupBoxMehrfachAdressen.Visible = true;
                    }
                }
                else
                {
                    errorProvider.SetError( labelError, "Keine Gruppe referenziert diesen HWPort!!!" );
                    groupBoxAusgangszustaende.Visible = true;
                    groupBoxMehrfachAdressen.Visible = true;
                }

                // Ausgang Adresse1 setzen, wenn es diese gibt
                checkBoxInvertStateAdresse1.Checked = false;
                // The invert box was reset first, so it only shows a stored value for a committed
                // output. The cast expects Item to hold an ESTWRootHWPortGruppeHWAusgang whenever
                // the type is a specified Ausgang.
                if( ( m_objRef.Type == HWPortType.Ausgang ) && m_objRef.TypeSpecified )
                {
                    ESTWRootHWPortGruppeHWAusgang ausgang = (ESTWRootHWPortGruppeHWAusgang)m_objRef.Item;
                    if( ausgang.InvertBitStateSpecified )
                        checkBoxInvertStateAdresse1.Checked = ausgang.InvertBitState;
                }

                // Hersteller Specific laden
                listBoxHersteller.Items.Clear();
                // Enum.GetNames lists the HerstellerID names in the order of their values.
                // listBoxHersteller_SelectedIndexChanged treats index 0 of this list specially.
                string[] strHerstellerIds = System.Enum.GetNames( typeof( HerstellerID ) );
                listBoxHersteller.Items.AddRange( strHerstellerIds );

                // Hersteller Device ID laden
                listBoxDeviceID.Items.Clear();
                // A default list with "UserDefined" at index 0. It is replaced below only when the
                // stored item has a manufacturer.
                listBoxDeviceID.Items.Add( "UserDefined" );

                if( ( m_objRef.Type == HWPortType.Eingang ) && m_objRef.TypeSpecified && ( m_objRef.Item is ESTWRootHWPortGruppeHWEingang ) )
                {
                    ESTWRootHWPortGruppeHWEingang hwEingang = (ESTWRootHWPortGruppeHWEingang)m_objRef.Item;
                    //-----------------------
                    if( hwEingang.HerstellerSpecified )
                    {
                        // The device list is filled and its stored entry selected before the
                        // manufacturer is selected. m_bIgnoreSelection makes
                        // listBoxHersteller_SelectedIndexChanged return at once; without it, that
                        // handler would rebuild the device list, reset it to index 0 and lose the
                        // stored DeviceID. For example, Zimo with MX9 gives {UserDefined, MX8,
                        // MX9} with MX9 selected.
                        string[] strDeviceIDs = GetDeviceIDs( hwEingang.Hersteller.ToString() );
                        listBoxDeviceID.Items.Clear();
                        listBoxDeviceID.Items.AddRange( strDeviceIDs );
                        listBoxDeviceID.SelectedItem = hwEingang.DeviceID;
                        m_bIgnoreSelection = true;
                        listBoxHersteller.SelectedItem = hwEingang.Hersteller.ToString();
                        m_bIgnoreSelection = false;
                    }
                    else
                    {
                        // No stored manufacturer. The flag is not raised here, so the Hersteller
                        // handler runs; with device index 0 it only recomputes
                        // numericUpDownAnzBits1 through GetAnzahlBits, which an output load later
                        // overwrites from AnzAusgaenge.
                        listBoxDeviceID.SelectedIndex = 0;
                        listBoxHersteller.SelectedIndex = 0;
                    }
                }
                else if( ( m_objRef.Type == HWPortType.Ausgang ) && m_objRef.TypeSpecified && ( m_objRef.Item is ESTWRootHWPortGruppeHWAusgang ) )
                {
                    // Same procedure as for inputs. The checkbox below is set when any of
                    // VorAdressierung1 to VorAdressierung7 exists; the non-short-circuit "|"
                    // evaluates all seven comparisons.
                    ESTWRootHWPortGruppeHWAusgang hwAusgang = (ESTWRootHWPortGruppeHWAusgang)m_objRef.Item;
                    //-----------------------
                    if( hwAusgang.HerstellerSpecified )
                    {
                        string[] strDeviceIDs = GetDeviceIDs( hwAusgang.Hersteller.ToString() );
                        listBoxDeviceID.Items.Clear();
                        listBoxDeviceID.Items.AddRange( strDeviceIDs );
                        listBoxDeviceID.SelectedItem = hwAusgang.DeviceID;
                        m_bIgnoreSelection = true;
                        listBoxHersteller.SelectedItem = hwAusgang.Hersteller.ToString();
                        m_bIgnoreSelection = false;
                    }
                    else
                    {
                        listBoxDeviceID.SelectedIndex = 0;
                        listBoxHersteller.SelectedIndex = 0;
                    }
                    //-----------------------
                    // Mehrfachanforderung gemacht?
                    checkBoxVorAdressieren.Checked =
                        ( hwAusgang.VorAdressierung1 != null | hwAusgang.VorAdressierung2 != null
                        | hwAusgang.VorAdressierung3 != null | hwAusgang.VorAdressierung4 != null
                        | hwAusgang.VorAdressierung5 != null | hwAusgang.VorAdressierung6 != null
                        | hwAusgang.VorAdressierung7 != null );
                    //-----------------------
                }
                else
                {
                    // Neither a committed input nor a committed output with a matching Item: both
                    // lists fall back to their first entry.
                    listBoxDeviceID.SelectedIndex = 0;
                    listBoxHersteller.SelectedIndex = 0;
                }

                // Hersteller Version
                listBoxVersion.Items.Clear();
                // The version list always holds the single entry "undef." and is disabled by the
                // designer; GetAnzahlBits passes this entry on as strVersion.
                listBoxVersion.Items.Add( "undef." );
                listBoxVersion.SelectedIndex = 0;

                // Neither direction is checked, which happens with several or no references on a
                // port without a committed type.
                if( radioButtonAusgang.Checked == false && radioButtonEingang.Checked == false )
                {
                    errorProvider.SetError( labelError, "Keine Gruppe referenziert diesen HWPort!!!" );
                }

                // Zeroed first, so fields missing from this record cannot keep values from the
                // previous port. These assignments also fire the dirty handlers, which the final
                // ValueChanged assignment overrides.
                numericUpDown1Adresse.Value = 0;
                numericUpDown1Bit.Value = 0;
                numericUpDown2Adresse.Value = 0;
                numericUpDown2Bit.Value = 0;

                //************************************************************
                if( ( m_objRef.Type == HWPortType.Ausgang ) && m_objRef.TypeSpecified && ( m_RefObject != null ) )
                {
                    // Only for a committed output with exactly one referrer: start from every
                    // HWPortWertebereich name, then narrow the list by referrer type. A
                    // Weichengruppe gets ten impulse and servo ranges, and a Schaltmittel gets one
                    // range (Impulsausgabe) or four. Signal, Bü and relay-block referrers keep the
                    // full list. Other outputs keep the full list that checking radioButtonAusgang
                    // loaded.
                    List<string> HwPorts = new List<string>();
                    HwPorts.AddRange( System.Enum.GetNames( typeof( HWPortWertebereich ) ) );

                    if( m_RefObject is ESTWRootWeichengruppe )
                    {
                        // Häßlich, kann bei geeigneter Änderung in Typ aus ESTWRootHwPortGruppe HWAusgang entfernt werden
                        HwPorts.Clear();
                        HwPorts.Add( HWPortWertebereich.Impuls_Ausgaenge_1.ToString() );
                        HwPorts.Add( HWPortWertebereich.Impuls_Ausgaenge_2.ToString() );
                        HwPorts.Add( HWPortWertebereich.Impuls_Ausgaenge_4.ToString() );
                        HwPorts.Add( HWPortWertebereich.Servo_Zustaende_2.ToString() );
                        HwPorts.Add( HWPortWertebereich.Servo_Zustaende_3.ToString() );
                        HwPorts.Add( HWPortWertebereich.Servo_Zustaende_4.ToString() );
                        HwPorts.Add( HWPortWertebereich.Servo_Zustaende_5.ToString() );
                        HwPorts.Add( HWPortWertebereich.Servo_Zustaende_8.ToString() );
                        HwPorts.Add( HWPortWertebereich.Servo_Zustaende_16.ToString() );
                        HwPorts.Add( HWPortWertebereich.Servo_Zustaende_32.ToString() );
                    }
                    // Die leichten Schaltmittel haben nicht mehr DCC Dekoder....
                    else if( m_RefObject is ESTWRootSchaltmittel )
                    {
                        ESTWRootSchaltmittel schaltmittel = (ESTWRootSchaltmittel)m_RefObject;
                        HwPorts.Clear();
                        if( schaltmittel.Type == ESTWRootSchaltmittelType.Impulsausgabe )
                            HwPorts.Add( HWPortWertebereich.Impuls_Ausgaenge_1.ToString() );
                        else
                        {
                            HwPorts.Add( HWPortWertebereich.Statisch_Ausgaenge_1.ToString() );
                            HwPorts.Add( HWPortWertebereich.Servo_Zustaende_2.ToString() );
                            HwPorts.Add( HWPortWertebereich.Servo_Zustaende_3.ToString() );
                            HwPorts.Add( HWPortWertebereich.Servo_Zustaende_4.ToString() );
                        }
                    }
                    else if( m_RefObject is ESTWRootSignalgruppe )
                    {
                        //leicht machen wir es uns!
                        // damit man nicht immer an der Anzahl der Ausgänge rumstellen muß!!! (genormte Signale hat man sowieso nicht allzu viele ...)
                    }
                    else if( m_RefObject is ESTWRootBahnuebergangsgruppe )
                    {
                        //leicht machen wir es uns!
                        // damit man nicht immer an der Anzahl der Ausgänge rumstellen muß!!! (genormte Bü-Anlagen hat man sowieso nicht allzu viele ...)
                    }
                    else if( m_RefObject is ESTWRootRelaisBlockgruppe )
                    {
                        //leicht machen wir es uns!
                        // damit man nicht immer an der Anzahl der Ausgänge rumstellen muß!!! (genormte Befehle gibt es ... ?) 
                    }

                    // Replacing the items drops any selection. A stored Wertebereich is selected
                    // again further down.
                    string[] strHwPorts = HwPorts.ToArray();
                    listBoxDCCWertebereich.Items.Clear();
                    listBoxDCCWertebereich.Items.AddRange( strHwPorts );
                }

                // Inputs only ever have the single range "1", selected at once, matching
                // radioButtonEingang_CheckedChanged.
                if( ( m_objRef.Type == HWPortType.Eingang ) && m_objRef.TypeSpecified )
                {
                    listBoxDCCWertebereich.Items.Clear();
                    listBoxDCCWertebereich.Items.Add( "1" );
                    listBoxDCCWertebereich.SelectedIndex = 0;
                }

                // The address and bit are loaded by Item type, not by Type, so a stale item still
                // fills the fields. int.Parse throws FormatException on text that is not a number,
                // and the NumericUpDown throws ArgumentOutOfRangeException when the value exceeds
                // its current Maximum. That Maximum was just set by the radio handlers, 61 for
                // inputs and 1023 for outputs, so a stored input address "70" throws.
                if( ( m_objRef.Item is ESTWRootHWPortGruppeHWEingang ) )
                {
                    ESTWRootHWPortGruppeHWEingang hwEingang = (ESTWRootHWPortGruppeHWEingang)m_objRef.Item;
                    if( !string.IsNullOrEmpty( hwEingang.Adresse ) )
                    {
                        numericUpDown1Adresse.Value = int.Parse( hwEingang.Adresse );
                    }
                    if( !string.IsNullOrEmpty( hwEingang.Bit ) )
                    {
                        numericUpDown1Bit.Value = int.Parse( hwEingang.Bit );
                    }
                }
                if( ( m_objRef.Item is ESTWRootHWPortGruppeHWAusgang ) )
                {
                    ESTWRootHWPortGruppeHWAusgang hwAusgang = (ESTWRootHWPortGruppeHWAusgang)m_objRef.Item;
                    if( !string.IsNullOrEmpty( hwAusgang.Adresse ) )
                    {
                        numericUpDown1Adresse.Value = int.Parse( hwAusgang.Adresse );
                    }

                    // alle Dekoderadressen neu setzen
                    int wertebereichIndex = listBoxDCCWertebereich.FindString( hwAusgang.Wertebereich.ToString() );
                    // FindString looks for the stored range name as a case-insensitive prefix,
                    // over the list just built. If no entry matches, which includes the case where
                    // the list was narrowed for the referrer, the range is derived from the
                    // referrer's state names instead.
                    if( wertebereichIndex >= 0 )
                    {
                        listBoxDCCWertebereich.SelectedIndex = wertebereichIndex;
                    }
                    else
                    {
                        // The fallback picks Statisch_Ausgaenge_N, where N is the number of static
                        // state names. For example, a Bü port used as HWPortStrassensignal2 yields
                        // [AUS, Blinklicht], so Statisch_Ausgaenge_2 is chosen. Both helpers also
                        // reassign m_RefObject to the single referrer.
                        string[] stateNames = GetStatischeAusgaengeStates();
                        if( stateNames.Length > 0 )
                        {
                            if( stateNames.Length == 1 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_1.ToString();
                            }
                            else if( stateNames.Length == 2 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_2.ToString();
                            }
                            else if( stateNames.Length == 3 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_3.ToString();
                            }
                            else if( stateNames.Length == 4 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_4.ToString();
                            }
                            else if( stateNames.Length == 5 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_5.ToString();
                            }
                            else if( stateNames.Length == 6 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_6.ToString();
                            }
                            else if( stateNames.Length == 7 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_7.ToString();
                            }
                            else if( stateNames.Length == 8 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_8.ToString();
                            }
                            else if( stateNames.Length == 9 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_9.ToString();
                            }
                            else if( stateNames.Length == 10 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_10.ToString();
                            }
                            else if( stateNames.Length == 11 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_11.ToString();
                            }
                            else if( stateNames.Length == 12 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_12.ToString();
                            }
                            else if( stateNames.Length == 13 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_13.ToString();
                            }
                            else if( stateNames.Length == 14 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_14.ToString();
                            }
                            else if( stateNames.Length == 15 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_15.ToString();
                            }
                            else if( stateNames.Length == 16 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_16.ToString();
                            }
                            else if( stateNames.Length == 17 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_17.ToString();
                            }
                            else if( stateNames.Length == 18 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_18.ToString();
                            }
                            else if( stateNames.Length == 19 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_19.ToString();
                            }
                            else if( stateNames.Length == 20 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_20.ToString();
                            }
                            else if( stateNames.Length == 21 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_21.ToString();
                            }
                            else if( stateNames.Length == 22 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_22.ToString();
                            }
                            else if( stateNames.Length == 23 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_23.ToString();
                            }
                            else if( stateNames.Length == 24 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_24.ToString();
                            }
                            else if( stateNames.Length == 25 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_25.ToString();
                            }
                            else if( stateNames.Length == 26 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_26.ToString();
                            }
                            else if( stateNames.Length == 27 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_27.ToString();
                            }
                            else if( stateNames.Length == 28 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_28.ToString();
                            }
                            else if( stateNames.Length == 29 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_29.ToString();
                            }
                            else if( stateNames.Length == 30 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_30.ToString();
                            }
                            else if( stateNames.Length == 31 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_31.ToString();
                            }
                            else if( stateNames.Length == 32 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Statisch_Ausgaenge_32.ToString();
                            }
                        }
                        // The impulse names come only from Weichengruppe or Schaltmittel
                        // referrers, and the static names only from Signal, Bü or relay-block
                        // referrers, so at most one of the two lists is non-empty. Only the counts
                        // 1, 2 and 4 map to a range: a Dreiwegeweiche (4 names) gives
                        // Impuls_Ausgaenge_4, while a plain Weiche (3 names) selects nothing.
                        stateNames = GetImpulsAusgaengeStates();
                        if( stateNames.Length > 0 )
                        {
                            if( stateNames.Length == 1 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Impuls_Ausgaenge_1.ToString();
                            }
                            else if( stateNames.Length == 2 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Impuls_Ausgaenge_2.ToString();
                            }
                            else if( stateNames.Length == 4 )
                            {
                                listBoxDCCWertebereich.SelectedItem = HWPortWertebereich.Impuls_Ausgaenge_4.ToString();
                            }
                        }
                    }

                    // The second address is loaded whatever the range. SetValuesToObj keeps it
                    // only for Impuls_Ausgaenge_4.
                    if( !string.IsNullOrEmpty( hwAusgang.Adresse2 ) )
                    {
                        numericUpDown2Adresse.Value = int.Parse( hwAusgang.Adresse2 );
                    }

                    // The bit fields are loaded only when some range ended up selected; otherwise
                    // they keep the zero set above.
                    string wertebereich = (string)listBoxDCCWertebereich.SelectedItem;
                    if( !string.IsNullOrEmpty( wertebereich ) )
                    {
                        if( !string.IsNullOrEmpty( hwAusgang.Bit ) )
                        {
                            numericUpDown1Bit.Value = int.Parse( hwAusgang.Bit );
                        }
                        if( !string.IsNullOrEmpty( hwAusgang.Bit2 ) )
                        {
                            numericUpDown2Bit.Value = int.Parse( hwAusgang.Bit2 );
                        }
                    }
                    //--------------------------------------------------------------------------------------
                    if( string.IsNullOrEmpty( hwAusgang.AnzAusgaenge ) )
                    {
                        // Default Wert nehmen 
                        numericUpDownAnzBits1.Value = 32;
                    }
                    else
                    {
                        // An empty AnzAusgaenge means 32. The designer limits this control to
                        // 1..32, so a stored value outside that range throws
                        // ArgumentOutOfRangeException, and text that is not a number throws
                        // FormatException from uint.Parse.
                        numericUpDownAnzBits1.Value = uint.Parse( hwAusgang.AnzAusgaenge );
                        if( numericUpDownAnzBits1.Value == 0 )
                            numericUpDownAnzBits1.Value = 32;
                    }
                    //--------------------------------------------------------------------------------------
                    // Ausgangszustände anzeigen
                    //--------------------------------------------------------------------------------------
                    if( hwAusgang.StateMapping == null )
                    {
                        // An output without a stored state mapping shows an error icon on the
                        // mapping button until the dialog returns a mapping.
                        errorProvider.SetError( buttonStateMapping, "Auswahl fehlt" );
                    }
                    else
                    {
                        errorProvider.SetError( buttonStateMapping, "" );
                    }
                }

                // Hersteller Unspecific laden
                if( m_objRef.ProtokollSpecified )
                {
                    // A stored protocol checks the matching radio button, which fires
                    // radioButtonProtokoll_CheckedChanged. A value outside the five known ones
                    // leaves every radio button as it was and shows the error.
                    errorProvider.SetError( labelErrorProtokoll, "" );
                    if( m_objRef.Protokoll == HwPortProtokoll.DCC )
                        radioButtonDCC.Checked = true;
                    else if( m_objRef.Protokoll == HwPortProtokoll.RS )
                        radioButtonRS.Checked = true;
                    else if( m_objRef.Protokoll == HwPortProtokoll.S88 )
                        radioButtonS88.Checked = true;
                    else if( m_objRef.Protokoll == HwPortProtokoll.Selectrix )
                        radioButtonSelectrix.Checked = true;
                    else if( m_objRef.Protokoll == HwPortProtokoll.Zimo )
                        radioButtonZimo.Checked = true;
                    else
                        errorProvider.SetError( labelErrorProtokoll, "Auswahl fehlt" );
                }
                else
                {
                    // With no stored protocol, all five radio buttons are cleared and the group
                    // shows "Auswahl fehlt".
                    radioButtonDCC.Checked = false;
                    radioButtonRS.Checked = false;
                    radioButtonS88.Checked = false;
                    radioButtonSelectrix.Checked = false;
                    radioButtonZimo.Checked = false;
                    errorProvider.SetError( labelErrorProtokoll, "Auswahl fehlt" );
                }

                // The range error matters only for outputs; an input's single range "1" is always
                // selected.
                if( radioButtonAusgang.Checked == true )
                {
                    if( ( listBoxDCCWertebereich.SelectedIndex >= 0 ) )
                    {
                        errorProvider.SetError( listBoxDCCWertebereich, "" );
                    }
                    else
                    {
                        errorProvider.SetError( listBoxDCCWertebereich, "Auswahl fehlt" );
                    }
                }

                // This write to the main form is why Init must run before the first load.
                m_frmForm1.labelEditObjectType.Text = "Hardware Port zur Modellbahn";
                // Overrides the true left by every handler fired during loading, so Apply reflects
                // only real corrections to the record.
                ValueChanged = bValueChanged;
                // Falls es einen HWPort mit leerem Namen gibt.....
                if( string.IsNullOrEmpty( textBoxName.Text ) )
                {
                    // The placeholder name raises TextChanged, which sets ValueChanged to true
                    // again and shows "Eingabewert fehlt". A port with an empty name therefore
                    // always opens with Apply enabled.
                    textBoxName.Text = "HW_";
                }
            }
        }

        /// <summary>
        /// Gibt einen Array of string zurück, der die Zustands-Id enthält.
        /// Beachte: Nur die ersten .... Ausgänge werden zurückgegeben, da mehr nicht angesteuert werden.
        /// Der erste Ausgang ist generell immer im Zustand "Aufgefahren"
        /// </summary>
        /// <returns></returns>
        private string[] GetImpulsAusgaengeStates()
        {
            // Lists the impulse state names for the port's single referrer, when that referrer is
            // a Weichengruppe or Schaltmittel and the port is a committed output. Counts:
            // Kreuzungsweiche 3 (one drive) or 5 (two drives), Weiche 3, Dreiwegeweiche 4,
            // Gleissperre 3, Drehscheibe 25, Schiebebuehne 13, Schaltmittel 1 (Impulsausgabe) or 4
            // (Umschalter). In the turnout lists "Aufgefahren" is appended last. Any other case
            // returns an empty array.
            var arrRetValue = new List<string>();
            //--------------------
            // Testen ob es eine erste Referenz auf den Hardware Ausgang eine Weiche/Schaltfunktion gibt
            //--------------------
            if( m_objRef.Type == HWPortType.Ausgang && m_objRef.TypeSpecified )
            {
                // The references are fetched again rather than taken from m_RefObject, so this
                // also works when called from buttonStateMapping_Click after edits. The single
                // referrer found here overwrites m_RefObject.
                object[] arrResults = Form1.m_estwRoot.GetReferencesHwPort( m_objRef.ID );

                if( arrResults.Length == 1 )
                {
                    m_RefObject = arrResults[0];
                    if( m_RefObject is ESTWRootWeichengruppe )
                    {
                        ESTWRootWeichengruppe weichengruppe = (ESTWRootWeichengruppe)m_RefObject;
                        if( weichengruppe.Type == ESTWRootWeichengruppeType.Kreuzungsweiche )
                        {
                            // DriveCount is compared as text; a Kreuzungsweiche with any value
                            // other than "1" or "2" adds no names.
                            if( weichengruppe.DriveCount == "1" )
                            {
                                arrRetValue.Add( "Kreuzung_Diagonal" );
                                arrRetValue.Add( "Kreuzung_Abzweig" );
                                arrRetValue.Add( "Aufgefahren" );
                            }
                            else if( weichengruppe.DriveCount == "2" )
                            {
                                arrRetValue.Add( "KreuzungCD_B_Stellung1" );
                                arrRetValue.Add( "KreuzungAB_A_Stellung2" );
                                arrRetValue.Add( "KreuzungAB_A_Stellung3" );
                                arrRetValue.Add( "KreuzungCD_B_Stellung4" );
                                arrRetValue.Add( "Aufgefahren" );
                            }
                        }
                        else if( weichengruppe.Type == ESTWRootWeichengruppeType.Weiche )
                        {
                            arrRetValue.Add( "Rechtslage" );
                            arrRetValue.Add( "Linkslage" );
                            arrRetValue.Add( "Aufgefahren" );
                        }
                        else if( weichengruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche )
                        {
                            arrRetValue.Add( "Rechtslage" );
                            arrRetValue.Add( "Linkslage" );
                            arrRetValue.Add( "Mittellage" );
                            arrRetValue.Add( "Aufgefahren" );
                        }
                        else if( weichengruppe.Type == ESTWRootWeichengruppeType.Gleissperre )
                        {
                            arrRetValue.Add( "GS_abgelegt" );
                            arrRetValue.Add( "GS_aufgelegt" );
                            arrRetValue.Add( "Aufgefahren" );
                        }
                        else if( weichengruppe.Type == ESTWRootWeichengruppeType.Drehscheibe )
                        {
                            arrRetValue.Add( "Verfahrposition1" );
                            arrRetValue.Add( "Verfahrposition2" );
                            arrRetValue.Add( "Verfahrposition3" );
                            arrRetValue.Add( "Verfahrposition4" );
                            arrRetValue.Add( "Verfahrposition5" );
                            arrRetValue.Add( "Verfahrposition6" );
                            arrRetValue.Add( "Verfahrposition7" );
                            arrRetValue.Add( "Verfahrposition8" );
                            arrRetValue.Add( "Verfahrposition9" );
                            arrRetValue.Add( "Verfahrposition10" );
                            arrRetValue.Add( "Verfahrposition11" );
                            arrRetValue.Add( "Verfahrposition12" );
                            arrRetValue.Add( "Verfahrposition13" );
                            arrRetValue.Add( "Verfahrposition14" );
                            arrRetValue.Add( "Verfahrposition15" );
                            arrRetValue.Add( "Verfahrposition16" );
                            arrRetValue.Add( "Verfahrposition17" );
                            arrRetValue.Add( "Verfahrposition18" );
                            arrRetValue.Add( "Verfahrposition19" );
                            arrRetValue.Add( "Verfahrposition20" );
                            arrRetValue.Add( "Verfahrposition21" );
                            arrRetValue.Add( "Verfahrposition22" );
                            arrRetValue.Add( "Verfahrposition23" );
                            arrRetValue.Add( "Verfahrposition24" );
                            arrRetValue.Add( "Aufgefahren" );
                        }
                        else if( weichengruppe.Type == ESTWRootWeichengruppeType.Schiebebuehne )
                        {
                            arrRetValue.Add( "Verfahrposition1" );
                            arrRetValue.Add( "Verfahrposition2" );
                            arrRetValue.Add( "Verfahrposition3" );
                            arrRetValue.Add( "Verfahrposition4" );
                            arrRetValue.Add( "Verfahrposition5" );
                            arrRetValue.Add( "Verfahrposition6" );
                            arrRetValue.Add( "Verfahrposition7" );
                            arrRetValue.Add( "Verfahrposition8" );
                            arrRetValue.Add( "Verfahrposition9" );
                            arrRetValue.Add( "Verfahrposition10" );
                            arrRetValue.Add( "Verfahrposition11" );
                            arrRetValue.Add( "Verfahrposition12" );
                            arrRetValue.Add( "Aufgefahren" );
                        }
                    }
                    else if( m_RefObject is ESTWRootSchaltmittel )
                    {
                        ESTWRootSchaltmittel schaltmittel = (ESTWRootSchaltmittel)m_RefObject;
                        if( schaltmittel.Type == ESTWRootSchaltmittelType.Impulsausgabe )
                        {
                            arrRetValue.Add( "Impulsausgabe" );
                        }
                        else if( schaltmittel.Type == ESTWRootSchaltmittelType.Umschalter )
                        {
                            arrRetValue.Add( "Umschalter_Pos1" );
                            arrRetValue.Add( "Umschalter_Pos2" );
                            arrRetValue.Add( "Umschalter_Pos3" );
                            arrRetValue.Add( "Umschalter_Pos4" );
                        }
                    }
                }
            }
            //---------------------------
            return arrRetValue.ToArray();
        }

        /// <summary>
        /// Gibt einen Array of string zurück, der die Zustands-Id enthält.
        /// Beachte: Nur die ersten .... Ausgänge werden zurückgegeben, da mehr nicht angesteuert werden.
        /// Der erste Ausgang ist generell immer im Zustand "Aufgefahren"
        /// </summary>
        /// <returns></returns>
        private string[] GetStatischeAusgaengeStates()
        {
            // Lists the static state names for the port's single referrer, when that referrer is a
            // Signalgruppe, Bahnuebergangsgruppe or RelaisBlockgruppe and the port is a committed
            // output. The result length is what GetValuesFromObj turns into Statisch_Ausgaenge_N,
            // and the names are passed to the state mapping dialog. Any other case returns an
            // empty array.
            var arrRetValue = new List<string>();
            //--------------------
            // Testen ob es eine erste Referenz auf den Hardware Ausgang eine Signal/Bü/RelaisBlock ist.
            //--------------------
            if( m_objRef.Type == HWPortType.Ausgang && m_objRef.TypeSpecified )
            {
                // Like the impulse helper, this query reassigns m_RefObject when exactly one
                // referrer exists.
                object[] arrResults = Form1.m_estwRoot.GetReferencesHwPort( m_objRef.ID );

                if( arrResults.Length == 1 )
                {
                    m_RefObject = arrResults[0];
                    //---------------------------
                    if( m_RefObject is ESTWRootSignalgruppe )
                    {
                        // A signal group contributes all of its states, so the count follows the
                        // group rather than a fixed list.
                        ESTWRootSignalgruppe signalgruppe = (ESTWRootSignalgruppe)m_RefObject;
                        //leicht machen wir es uns!
                        // damit man nicht immer an der Anzahl der Ausgänge rumstellen muß!!! 
                        arrRetValue.AddRange( signalgruppe.GetAllStates() );
                    }
                    //---------------------------
                    else if( m_RefObject is ESTWRootBahnuebergangsgruppe )
                    {
                        // The port ID is compared with each of the crossing's port slots in turn,
                        // and the first match decides. Barrier slots yield AUS plus the matching
                        // closed state, road-signal slots yield AUS plus Blinklicht, so each match
                        // gives two names. An ID in none of the slots gives an empty array.
                        ESTWRootBahnuebergangsgruppe buegruppe = (ESTWRootBahnuebergangsgruppe)m_RefObject;
                        //leicht machen wir es uns!
                        // damit man nicht immer an der Anzahl der Ausgänge rumstellen muß!!! 
                        if( buegruppe.HWPortSchranke1 == m_objRef.ID )
                        {
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString() );
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen.ToString() );
                        }
                        else if( buegruppe.HWPortSchranke2 == m_objRef.ID )
                        {
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString() );
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen.ToString() );
                        }
                        else if( buegruppe.HWPortStrassensignal1 == m_objRef.ID )
                        {
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString() );
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht.ToString() );
                        }
                        else if( buegruppe.HWPortStrassensignal2 == m_objRef.ID )
                        {
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString() );
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.Blinklicht.ToString() );
                        }
                        else if( buegruppe.HWPortAusfahrtSchranke1 == m_objRef.ID )
                        {
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString() );
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen.ToString() );
                        }
                        else if( buegruppe.HWPortAusfahrtSchranke2 == m_objRef.ID )
                        {
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.AUS.ToString() );
                            arrRetValue.Add( ESTWRootRangierstrasseBahnuebergangBUEZustand.AusfahrtSchrankenGeschlossen.ToString() );
                        }
                    }
                    //---------------------------
                    else if( m_RefObject is ESTWRootRelaisBlockgruppe )
                    {
                        // Both relay-block field types yield a single placeholder name, which maps
                        // to Statisch_Ausgaenge_1. Other relay-block types give an empty array.
                        ESTWRootRelaisBlockgruppe relaisBlock = (ESTWRootRelaisBlockgruppe)m_RefObject;
                        //leicht machen wir es uns!
                        // damit man nicht immer an der Anzahl der Ausgänge rumstellen muß!!! 
                        if( relaisBlock.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld )
                        {
                            arrRetValue.Add( "Nicht implementiert" );
                        }
                        else if( relaisBlock.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld )
                        {
                            arrRetValue.Add( "Nicht implementiert" );
                        }
                    }
                }
            }
            //---------------------------
            return arrRetValue.ToArray();
        }

        /// <summary>
        /// Shows a green "User defined !!" when the committed item's manufacturer is UserDefined or
        /// its DeviceID is "UserDefined", and clears the label otherwise. Type Eingang casts Item
        /// to HWEingang and every other type casts it to HWAusgang, so Item must match the type. A
        /// null Item, such as one discarded during loading, clears the label.
        /// </summary>
        private void CondititionalSetHintUserdefined()
        {
            bool bSet = false;

            if( m_objRef.TypeSpecified && m_objRef.Item != null )
            {
                if( m_objRef.Type == HWPortType.Eingang )
                {
                    ESTWRootHWPortGruppeHWEingang hwEingang = (ESTWRootHWPortGruppeHWEingang)m_objRef.Item;
                    if( hwEingang.HerstellerSpecified )
                    {
                        if( hwEingang.Hersteller == HerstellerID.UserDefined )
                            bSet = true;
                    }
                    if( hwEingang.DeviceID == "UserDefined" )
                        bSet = true;
                }
                else
                {
                    ESTWRootHWPortGruppeHWAusgang hwAusgang = (ESTWRootHWPortGruppeHWAusgang)m_objRef.Item;
                    if( hwAusgang.HerstellerSpecified )
                    {
                        if( hwAusgang.Hersteller == HerstellerID.UserDefined )
                            bSet = true;
                    }
                    if( hwAusgang.DeviceID == "UserDefined" )
                        bSet = true;
                }
            }
            if( bSet == true )
            {
                labelUserDefined.Text = "User defined !!";
                labelUserDefined.ForeColor = System.Drawing.Color.ForestGreen;
            }
            else
                labelUserDefined.Text = "";
        }

        /// <summary>
        /// Sets the values to prop eques ID obj.
        /// </summary>
        public void SetValuesToObj( bool bGuiUpdate )
        {
            // Writes the controls back into m_objRef, marks the whole project changed, optionally
            // refreshes the main form, and finally clears ValueChanged. If the port is still
            // referenced by no object, it may show a hint dialog. Checked radio buttons decide
            // which item type is built. If neither direction is checked, Type and Item stay as
            // they were.
            if( m_objRef != null )
            {
                Form1.EstwChanged = true;
                m_objRef.Name = textBoxName.Text;
                if( m_objRef.ID == null )
                {
                    // A port without an ID gets a fresh one here, before the reference lookup at
                    // the end, which queries by ID.
                    m_objRef.ID = m_objRef.CreateHwPortId();
                }

                //-------------------------------------

                if( listBoxHWDLL.SelectedIndex != m_nVhHwdllIndex )
                {
                    // Only a real selection becomes a channel name; the placeholder (index 0) and
                    // no selection (-1) both store null. The brackets are stripped: "[HSI-USB 3]"
                    // becomes "HSI-USB 3" after Substring(1) and removing every "]".
                    if( listBoxHWDLL.SelectedIndex > 0 )
                    {
                        // lese Name in [0-nn]
                        string strDLL = listBoxHWDLL.SelectedItem.ToString();
                        // entferne [ ] aus dem Namen
                        m_objRef.ChannelName = strDLL.Substring( 1 ).Replace( "]", "" );
                    }
                    else
                    {
                        m_objRef.ChannelName = null;
                    }
                }
                else
                {
                    m_objRef.ChannelName = null;
                }

                // Input branch. An existing input item is reused, so its fields not edited here
                // survive; any other Item is replaced by a new input item.
                if( radioButtonEingang.Checked )
                {
                    m_objRef.Type = HWPortType.Eingang;
                    m_objRef.TypeSpecified = true;

                    ESTWRootHWPortGruppeHWEingang hwEingang;
                    if( m_objRef.Item is ESTWRootHWPortGruppeHWEingang )
                    {
                        hwEingang = (ESTWRootHWPortGruppeHWEingang)m_objRef.Item;
                    }
                    else
                        hwEingang = new ESTWRootHWPortGruppeHWEingang();

                    hwEingang.Adresse = numericUpDown1Adresse.Value.ToString();
                    hwEingang.Bit = numericUpDown1Bit.Value.ToString();
                    m_objRef.Item = hwEingang;

                    // The manufacturer is always marked as specified. It defaults to UserDefined
                    // when nothing is selected or the selected text is not a HerstellerID name.
                    hwEingang.HerstellerSpecified = true;
                    HerstellerID herstellerID = HerstellerID.UserDefined;
                    if( listBoxHersteller.SelectedItem != null )
                    {
                        if( Enum.IsDefined( typeof( HerstellerID ), listBoxHersteller.SelectedItem.ToString() ) == true )
                        {
                            herstellerID = (HerstellerID)Enum.Parse( typeof( HerstellerID ), listBoxHersteller.SelectedItem.ToString() );
                        }
                    }
                    hwEingang.Hersteller = herstellerID;
                    if( listBoxDeviceID.SelectedItem != null )
                    {
                        hwEingang.DeviceID = listBoxDeviceID.SelectedItem.ToString();
                    }
                    else
                    {
                        hwEingang.DeviceID = null;
                    }

                    // The numeric bit width is stored as text, in the same field role that outputs
                    // keep in AnzAusgaenge.
                    hwEingang.AnzEingaenge = numericUpDownAnzBits1.Value.ToString();
                }
                if( radioButtonAusgang.Checked )
                {
                    // Output branch. The existing output item is reused, or a new one replaces an
                    // input-shaped Item.
                    m_objRef.Type = HWPortType.Ausgang;
                    m_objRef.TypeSpecified = true;

                    ESTWRootHWPortGruppeHWAusgang hwAusgang;
                    if( m_objRef.Item is ESTWRootHWPortGruppeHWAusgang )
                    {
                        hwAusgang = (ESTWRootHWPortGruppeHWAusgang)m_objRef.Item;
                    }
                    else
                        hwAusgang = new ESTWRootHWPortGruppeHWAusgang();

                    hwAusgang.Adresse = numericUpDown1Adresse.Value.ToString();
                    // The range is only updated while an entry is selected. Impuls_Ausgaenge_4 is
                    // the only range that keeps a second address, bit and invert flag; every other
                    // range clears them. For example, switching from Impuls_Ausgaenge_4 to
                    // Impuls_Ausgaenge_2 nulls Adresse2 and Bit2.
                    if( listBoxDCCWertebereich.SelectedIndex >= 0 )
                    {
                        string strWertebereich = (string)listBoxDCCWertebereich.SelectedItem;
                        hwAusgang.Wertebereich = (HWPortWertebereich)System.Enum.Parse( typeof( HWPortWertebereich ), strWertebereich );
                        if( hwAusgang.Wertebereich == HWPortWertebereich.Impuls_Ausgaenge_4 )
                        {
                            hwAusgang.Adresse2 = numericUpDown2Adresse.Value.ToString();
                            hwAusgang.Bit2 = numericUpDown2Bit.Value.ToString();
                            hwAusgang.InvertBit2StateSpecified = true;
                            hwAusgang.InvertBit2State = checkBoxInvertStateAdresse2.Checked;
                        }
                        else
                        {
                            hwAusgang.Adresse2 = null;
                            hwAusgang.Bit2 = null;
                            hwAusgang.InvertBit2StateSpecified = false;
                        }
                    }
                    // The first bit and invert flag are always written, and InvertBitState is
                    // always marked specified.
                    hwAusgang.Bit = numericUpDown1Bit.Value.ToString();
                    m_objRef.Item = hwAusgang;
                    hwAusgang.InvertBitStateSpecified = true;
                    hwAusgang.InvertBitState = checkBoxInvertStateAdresse1.Checked;

                    // Same manufacturer rule as for inputs: specified, and UserDefined when no
                    // valid name is selected.
                    hwAusgang.HerstellerSpecified = true;
                    HerstellerID herstellerID = HerstellerID.UserDefined;
                    if( listBoxHersteller.SelectedItem != null )
                    {
                        if( Enum.IsDefined( typeof( HerstellerID ), listBoxHersteller.SelectedItem.ToString() ) == true )
                        {
                            herstellerID = (HerstellerID)Enum.Parse( typeof( HerstellerID ), listBoxHersteller.SelectedItem.ToString() );
                        }
                    }
                    hwAusgang.Hersteller = herstellerID;
                    if( listBoxDeviceID.SelectedItem != null )
                    {
                        hwAusgang.DeviceID = listBoxDeviceID.SelectedItem.ToString();
                    }
                    else
                    {
                        hwAusgang.DeviceID = null;
                    }

                    hwAusgang.AnzAusgaenge = numericUpDownAnzBits1.Value.ToString();

                    // A checked box with slots 1 to 7 all empty creates slot 1 with address "0".
                    // An unchecked box clears slots 1 to 7; slots 8 to 31, set only through
                    // MehrfachAdressen_Click, are left as they are.
                    if( checkBoxVorAdressieren.Checked )
                    {
                        if( hwAusgang.VorAdressierung1 == null && hwAusgang.VorAdressierung2 == null
                            && hwAusgang.VorAdressierung3 == null && hwAusgang.VorAdressierung4 == null
                            && hwAusgang.VorAdressierung5 == null && hwAusgang.VorAdressierung6 == null
                            && hwAusgang.VorAdressierung7 == null )
                        {
                            hwAusgang.VorAdressierung1 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung1();
                            hwAusgang.VorAdressierung1.Adresse = 0.ToString();
                        }
                    }
                    else
                    {
                        hwAusgang.VorAdressierung1 = null;
                        hwAusgang.VorAdressierung2 = null;
                        hwAusgang.VorAdressierung3 = null;
                        hwAusgang.VorAdressierung4 = null;
                        hwAusgang.VorAdressierung5 = null;
                        hwAusgang.VorAdressierung6 = null;
                        hwAusgang.VorAdressierung7 = null;
                    }
                }

                // The protocol is written only when one radio button is checked. Otherwise
                // Protokoll and ProtokollSpecified keep their stored values.
                if( radioButtonS88.Checked || radioButtonDCC.Checked || radioButtonZimo.Checked || radioButtonRS.Checked || radioButtonSelectrix.Checked )
                {
                    m_objRef.ProtokollSpecified = true;
                    if( radioButtonS88.Checked == true )
                        m_objRef.Protokoll = HwPortProtokoll.S88;
                    else if( radioButtonDCC.Checked == true )
                        m_objRef.Protokoll = HwPortProtokoll.DCC;
                    else if( radioButtonZimo.Checked == true )
                        m_objRef.Protokoll = HwPortProtokoll.Zimo;
                    else if( radioButtonRS.Checked == true )
                        m_objRef.Protokoll = HwPortProtokoll.RS;
                    else if( radioButtonSelectrix.Checked == true )
                        m_objRef.Protokoll = HwPortProtokoll.Selectrix;
                }

                //--------------------------
                if( bGuiUpdate )
                {
                    // Raised around the refresh, so CheckValueChanged, if reached during it,
                    // returns false without asking.
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateHwPorts();
                    m_bGuiUpdate = false;
                }
                //--------------------------
                // ist die Id eindeutig?
                if( m_objRef != null && !m_objRef.IsUniqueID() )
                {
                    // show Error eindeutige ID haben!!
                    errorProvider.SetError( textBoxName, "ID ist nicht eindeutig" );
                }
            }
            // Cleared even when no port is set, which also disables Apply.
            ValueChanged = false;

            if( m_objRef != null )
            {
                // A port still referenced by no object gets a modal hint, unless the user turned
                // it off. Ticking DialogNichtMehrAnzeigen stores that choice on the main form, so
                // later applies skip the dialog.
                object[] arrResult = Form1.m_estwRoot.GetReferencesHwPort( m_objRef.ID );
                if( arrResult == null || arrResult.Length == 0 )
                {
                    if( m_frmForm1.ShowHintHwPorts )
                    {
                        HinweistextFenster fenster = new HinweistextFenster();
                        fenster.Titelzeile = "Wichtiger Hinweis";
                        fenster.Hinweistext = "Referenzieren Sie bitte zuvor diesen HWPort durch eine andere Gruppe." + Environment.NewLine + "Erst danach läßt sich der HWPort korrekt parametrieren.";
                        fenster.ShowDialog( this );
                        if( fenster.DialogNichtMehrAnzeigen )
                            m_frmForm1.ShowHintHwPorts = false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes without the internal refresh and then refreshes once here, with the same
        /// m_bGuiUpdate guard, so the main form is updated exactly once per Apply.
        /// </summary>
        private void buttonApply_Click( object sender, System.EventArgs e )
        {
            // false suppresses SetValuesToObj's own refresh, which would otherwise run in addition
            // to the one below.
            SetValuesToObj( false );

            m_bGuiUpdate = true;
            m_frmForm1.UpdateHwPorts();
            m_bGuiUpdate = false;
        }

        private void buttonCancel_Click( object sender, System.EventArgs e )
        {
            //geänderte Daten verwerfen
            GetValuesFromObj();

            // Update auslösen
            m_bGuiUpdate = true;
            // GetValuesFromObj has already reloaded every control from the unchanged record; this
            // refresh lets the main form show the same state. Edits that the state mapping or
            // multi-address dialogs wrote straight into the record are not undone by this reload.
            m_frmForm1.UpdateHwPorts();
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Marks the editor dirty on every change, including changes made while loading. An empty
        /// text or the placeholder "HW_" counts as missing; otherwise IsUniqueName decides between
        /// the uniqueness error and no error.
        /// </summary>
        private void textBoxName_TextChanged( object sender, System.EventArgs e )
        {
            ValueChanged = true;
            if( ( textBoxName.Text.Length == 0 ) || ( textBoxName.Text == "HW_" ) )
            {
                errorProvider.SetError( textBoxName, "Eingabewert fehlt" );
            }
            else if( m_objRef.IsUniqueName( textBoxName.Text ) == false )
            {
                errorProvider.SetError( textBoxName, "Name ist nicht eindeutig" );
            }
            else
            {
                errorProvider.SetError( textBoxName, "" );
            }
        }

        private void linkLabelName_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
        {
            // Each link label opens a non-modal HelpDialog chosen by this control's type and a
            // topic key. linkLabel1 and linkLabel2 reuse the Adresse and Bit handlers, and the
            // second invert link reuses the first invert handler.
            HelpDialog dialog = new HelpDialog( this.GetType(), "Name" );
            dialog.Show( this );
        }

        private void ValidatingEditfelder( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // The pattern accepts only ASCII letters, digits and underscore, and because of "*"
            // also the empty text. "HW_12" passes, "Weiche 1" fails on the space. Setting e.Cancel
            // keeps the focus in the text box until the input is valid.
            if( !m_ValidateInputs.IsMatch( ( (Control)sender ).Text ) )
            {
                MessageBox.Show( this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z und das _ Zeichen!!!", "Ungültige Zeichen", MessageBoxButtons.OK );

                e.Cancel = true;
            }
        }


        /// <summary>
        /// Runs for user clicks and for every programmatic selection during loading. Index 0 is
        /// marked wrong unless the root runs in simulation mode. Indices 1 to CONST_HSI_USB are
        /// accepted without a goto target, higher indices enable the goto button, and no selection
        /// shows "Auswahl fehlt".
        /// </summary>
        private void listBoxHWDLL_SelectedValueChanged( object sender, System.EventArgs e )
        {
            ValueChanged = true;
            if( ( listBoxHWDLL.SelectedIndex == 0 ) )
            {
                if( !Form1.m_estwRoot.ESTWSimulation ) // Stand-alone Simulation....
                {
                    errorProvider.SetError( listBoxHWDLL, "Auswahl falsch" );
                }
                else
                {
                    errorProvider.SetError( listBoxHWDLL, "" );
                }
                buttonGoto.Enabled = false;
            }
            else if( ( listBoxHWDLL.SelectedIndex > 0 ) && ( listBoxHWDLL.SelectedIndex <= CONST_HSI_USB ) )
            {
                errorProvider.SetError( listBoxHWDLL, "" );
                buttonGoto.Enabled = false;
            }
            else if( listBoxHWDLL.SelectedIndex > CONST_HSI_USB )
            {
                errorProvider.SetError( listBoxHWDLL, "" );
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError( listBoxHWDLL, "Auswahl fehlt" );
                buttonGoto.Enabled = false;
            }
        }

        private void linkLabelHardwareDLL_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
        {
            HelpDialog dialog = new HelpDialog( this.GetType(), "HWDLL" );
            dialog.Show( this );
        }

        private void buttonGoto_Click( object sender, EventArgs e )
        {
            // The text between "[" and the first "]" is passed on as an ID. "[Chan]" gives
            // Substring(1, 4) = "Chan". The button is only enabled for indices above
            // CONST_HSI_USB, which hold DLL channel entries.
            string strRef = listBoxHWDLL.SelectedItem.ToString();
            string strID = strRef.Substring( 1, strRef.IndexOf( "]" ) - 1 );
            m_frmForm1.SelectTreeView( strID );
        }

        private void buttonGoto_EnabledChanged( object sender, EventArgs e )
        {
            // The button shows only a background image, so the image is swapped to a dimmed
            // variant to make the disabled state visible.
            if( buttonGoto.Enabled )
            {
                buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void numericUpDownAdresse_ValueChanged( object sender, EventArgs e )
        {
            // Wired to ValueChanged of both address controls.
            ValueChanged = true;
        }

        private void numericUpDownBit_ValueChanged( object sender, EventArgs e )
        {
            // Wired to ValueChanged of both bit controls.
            ValueChanged = true;
        }


        private void linkLabelTyp_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            HelpDialog dialog = new HelpDialog( this.GetType(), "HWTyp" );
            dialog.Show( this );
        }

        private void linkLabelAdresse_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            HelpDialog dialog = new HelpDialog( this.GetType(), "HWAdresse" );
            dialog.Show( this );
        }

        private void linkLabelBit_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            HelpDialog dialog = new HelpDialog( this.GetType(), "HWBit" );
            dialog.Show( this );
        }

        private void linkLabelWertebereich_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            HelpDialog dialog = new HelpDialog( this.GetType(), "HWDCCWertebereich" );
            dialog.Show( this );
        }

        private void listBoxDCCWertebereich_SelectedValueChanged( object sender, EventArgs e )
        {
            // Marks the editor dirty and adjusts the layout to the range. Impuls_Ausgaenge_4
            // enables the second address, bit and invert controls, and any other range disables
            // them.
            ValueChanged = true;
            if( ( listBoxDCCWertebereich.SelectedIndex >= 0 ) )
            {
                errorProvider.SetError( listBoxDCCWertebereich, "" );
                if( (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_4.ToString() )
                {
                    groupBoxAdresse2.Enabled = true;
                    groupBoxBit2.Enabled = true;
                    groupBoxInvertStateAdresse2.Enabled = true;
                }
                else
                {
                    groupBoxAdresse2.Enabled = false;
                    groupBoxBit2.Enabled = false;
                    groupBoxInvertStateAdresse2.Enabled = false;
                }
                // For a checked output, both invert groups are shown for Impuls_Ausgaenge_2 and
                // Impuls_Ausgaenge_4 and hidden for Impuls_Ausgaenge_1. Static and servo ranges,
                // and inputs, hide them too.
                if( ( (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_4.ToString()
                    || (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_2.ToString()
                    || (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_1.ToString()
                    || listBoxDCCWertebereich.SelectedIndex == -1 ) && radioButtonAusgang.Checked )
                {
                    if( (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_1.ToString() )
                    {
                        groupBoxInvertStateAdresse1.Visible = false;
                        groupBoxInvertStateAdresse2.Visible = false;
                    }
                    else
                    {
                        groupBoxInvertStateAdresse1.Visible = true;
                        groupBoxInvertStateAdresse2.Visible = true;
                    }
                }
                else
                {
                    groupBoxInvertStateAdresse1.Visible = false;
                    groupBoxInvertStateAdresse2.Visible = false;
                }
            }
            else
            {
                // No selection: error shown, second address and bit disabled, second invert group
                // hidden.
                errorProvider.SetError( listBoxDCCWertebereich, "Auswahl fehlt" );
                groupBoxAdresse2.Enabled = false;
                groupBoxBit2.Enabled = false;
                groupBoxInvertStateAdresse2.Visible = false;
            }
        }

        /// <summary>
        /// The KeyPress overloads mark the control dirty as soon as a key is typed, before the
        /// NumericUpDown commits the typed text to Value and raises ValueChanged.
        /// </summary>
        private void numericUpDownAdresse_ValueChanged( object sender, KeyPressEventArgs e )
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Also wired to KeyPress of numericUpDownAnzBits1, so typing a bit width counts as an edit
        /// as well.
        /// </summary>
        private void numericUpDownBit_ValueChanged( object sender, KeyPressEventArgs e )
        {
            ValueChanged = true;
        }

        private void checkBoxInvertStateAdresse1_CheckedChanged( object sender, EventArgs e )
        {
            // Invert flags are read only by SetValuesToObj, so here the change only enables Apply.
            ValueChanged = true;
        }

        private void checkBoxInvertStateAdresse2_CheckedChanged( object sender, EventArgs e )
        {
            ValueChanged = true;
        }

        private void linkLabelInvertStateAdresse1_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            HelpDialog dialog = new HelpDialog( this.GetType(), "Invert" );
            dialog.Show( this );
        }

        private void linkLabelHersteller_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            HelpDialog dialog = new HelpDialog( this.GetType(), "Hersteller" );
            dialog.Show( this );
        }

        private void buttonStateMapping_Click( object sender, EventArgs e )
        {
            // Needs a committed output with an item; otherwise only an error message is shown. The
            // cast expects that item to be an ESTWRootHWPortGruppeHWAusgang.
            if( ( m_objRef.Type == HWPortType.Ausgang ) && m_objRef.TypeSpecified && ( m_objRef.Item != null ) )
            {
                ESTWRootHWPortGruppeHWAusgang hwAusgang = (ESTWRootHWPortGruppeHWAusgang)m_objRef.Item;
                HwPortStateMapping dialog = new HwPortStateMapping();
                // The dialog receives the range currently selected in the list, which may not yet
                // be applied, together with the stored mapping, the referrer and the port ID.
                dialog.Wertebereich = (string)listBoxDCCWertebereich.SelectedItem;
                dialog.StateMapping = hwAusgang.StateMapping;
                dialog.RefObject = m_RefObject;
                dialog.Id = m_objRef.ID;
                // Namen für Ausgangszustände holen
                var stateNames = GetStatischeAusgaengeStates();
                // The static names are set first and the impulse names second. Since at most one
                // of the two helpers returns names for a given referrer, at most one assignment
                // takes effect; with no names, the dialog keeps its own default.
                if( stateNames.Length > 0 )
                {
                    dialog.StateNames = stateNames;
                }
                stateNames = GetImpulsAusgaengeStates();
                if( stateNames.Length > 0 )
                {
                    dialog.StateNames = stateNames;
                }

                if( hwAusgang.HerstellerSpecified )
                {
                    // Werte an den Dialog übergeben
                    dialog.Hersteller = hwAusgang.Hersteller;
                    // Passed only when a manufacturer is stored. TryParse leaves 0 when Bit or
                    // AnzAusgaenge is missing or not a number, for example an empty AnzAusgaenge
                    // gives AnzBits = 0.
                    dialog.DeviceId = hwAusgang.DeviceID;
                    dialog.DeviceVersion = hwAusgang.DeviceVersion;
                    int nBit;
                    int.TryParse( hwAusgang.Bit, out nBit );
                    dialog.Bit = nBit;
                    int nUsedBits;
                    int.TryParse( hwAusgang.AnzAusgaenge, out nUsedBits );
                    dialog.AnzBits = nUsedBits;
                }

                DialogResult retValue = dialog.ShowDialog( this );
                if( retValue == DialogResult.OK )
                {
                    // On OK the mapping goes straight into the record, before Apply. Cancel cannot
                    // take it back, because Cancel reloads from the record.
                    ValueChanged = true;
                    hwAusgang.StateMapping = dialog.StateMapping;
                }
            }
            else
            {
                MessageBox.Show( this, "HW-Port noch nicht vollständig definiert!", "Fehler in der Parametrierung" );
            }
        }

        private void numericUpDownAnzBits1_ValueChanged( object sender, EventArgs e )
        {
            ValueChanged = true;
        }

        private void MehrfachAdressen_Click( object sender, EventArgs e )
        {
            // Only committed outputs open the dialog; in every other case the click does nothing.
            // The button is enabled only while checkBoxVorAdressieren is checked.
            if( ( m_objRef.Type == HWPortType.Ausgang ) && m_objRef.TypeSpecified )
            {
                ESTWRootHWPortGruppeHWAusgang hwAusgang = (ESTWRootHWPortGruppeHWAusgang)m_objRef.Item;
                VorAdressieren dialog = new VorAdressieren();
                if( hwAusgang.VorAdressierung1 != null )
                {
                    // Each stored slot is passed as a number; a slot address that does not parse
                    // gives 0. Slots that are not stored leave the dialog's default value.
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung1.Adresse, out uiTemp ); dialog.Adresse1 = uiTemp;
                }
                if( hwAusgang.VorAdressierung2 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung2.Adresse, out uiTemp ); dialog.Adresse2 = uiTemp;
                }
                if( hwAusgang.VorAdressierung3 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung3.Adresse, out uiTemp ); dialog.Adresse3 = uiTemp;
                }
                if( hwAusgang.VorAdressierung4 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung4.Adresse, out uiTemp ); dialog.Adresse4 = uiTemp;
                }
                if( hwAusgang.VorAdressierung5 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung5.Adresse, out uiTemp ); dialog.Adresse5 = uiTemp;
                }
                if( hwAusgang.VorAdressierung6 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung6.Adresse, out uiTemp ); dialog.Adresse6 = uiTemp;
                }
                if( hwAusgang.VorAdressierung7 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung7.Adresse, out uiTemp ); dialog.Adresse7 = uiTemp;
                }
                if( hwAusgang.VorAdressierung8 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung8.Adresse, out uiTemp ); dialog.Adresse8 = uiTemp;
                }
                if( hwAusgang.VorAdressierung9 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung9.Adresse, out uiTemp ); dialog.Adresse9 = uiTemp;
                }
                if( hwAusgang.VorAdressierung10 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung10.Adresse, out uiTemp ); dialog.Adresse10 = uiTemp;
                }
                if( hwAusgang.VorAdressierung11 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung11.Adresse, out uiTemp ); dialog.Adresse11 = uiTemp;
                }
                if( hwAusgang.VorAdressierung12 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung12.Adresse, out uiTemp ); dialog.Adresse12 = uiTemp;
                }
                if( hwAusgang.VorAdressierung13 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung13.Adresse, out uiTemp ); dialog.Adresse13 = uiTemp;
                }
                if( hwAusgang.VorAdressierung14 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung14.Adresse, out uiTemp ); dialog.Adresse14 = uiTemp;
                }
                if( hwAusgang.VorAdressierung15 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung15.Adresse, out uiTemp ); dialog.Adresse15 = uiTemp;
                }
                if( hwAusgang.VorAdressierung16 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung16.Adresse, out uiTemp ); dialog.Adresse16 = uiTemp;
                }
                if( hwAusgang.VorAdressierung17 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung17.Adresse, out uiTemp ); dialog.Adresse17 = uiTemp;
                }
                if( hwAusgang.VorAdressierung18 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung18.Adresse, out uiTemp ); dialog.Adresse18 = uiTemp;
                }
                if( hwAusgang.VorAdressierung19 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung19.Adresse, out uiTemp ); dialog.Adresse19 = uiTemp;
                }
                if( hwAusgang.VorAdressierung20 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung20.Adresse, out uiTemp ); dialog.Adresse20 = uiTemp;
                }
                if( hwAusgang.VorAdressierung21 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung21.Adresse, out uiTemp ); dialog.Adresse21 = uiTemp;
                }
                if( hwAusgang.VorAdressierung22 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung22.Adresse, out uiTemp ); dialog.Adresse22 = uiTemp;
                }
                if( hwAusgang.VorAdressierung23 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung23.Adresse, out uiTemp ); dialog.Adresse23 = uiTemp;
                }
                if( hwAusgang.VorAdressierung24 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung24.Adresse, out uiTemp ); dialog.Adresse24 = uiTemp;
                }
                if( hwAusgang.VorAdressierung25 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung25.Adresse, out uiTemp ); dialog.Adresse25 = uiTemp;
                }
                if( hwAusgang.VorAdressierung26 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung26.Adresse, out uiTemp ); dialog.Adresse26 = uiTemp;
                }
                if( hwAusgang.VorAdressierung27 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung27.Adresse, out uiTemp ); dialog.Adresse27 = uiTemp;
                }
                if( hwAusgang.VorAdressierung28 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung28.Adresse, out uiTemp ); dialog.Adresse28 = uiTemp;
                }
                if( hwAusgang.VorAdressierung29 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung29.Adresse, out uiTemp ); dialog.Adresse29 = uiTemp;
                }
                if( hwAusgang.VorAdressierung30 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung30.Adresse, out uiTemp ); dialog.Adresse30 = uiTemp;
                }
                if( hwAusgang.VorAdressierung31 != null )
                {
                    uint uiTemp; uint.TryParse( hwAusgang.VorAdressierung31.Adresse, out uiTemp ); dialog.Adresse31 = uiTemp;
                }

                // On OK all 31 slots are rebuilt and written directly into the record, before
                // Apply.
                DialogResult retValue = dialog.ShowDialog( this );
                if( retValue == DialogResult.OK )
                {
                    ValueChanged = true;
                    // A dialog address of 0 removes the slot, and any other value creates a fresh
                    // slot object holding that address as text. For example, Adresse3 = 12 stores
                    // VorAdressierung3.Adresse "12", and Adresse5 = 0 sets VorAdressierung5 to
                    // null.
                    if( dialog.Adresse1 == 0 ) hwAusgang.VorAdressierung1 = null;
                    else
                    {
                        hwAusgang.VorAdressierung1 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung1();
                        hwAusgang.VorAdressierung1.Adresse = dialog.Adresse1.ToString();
                    }
                    if( dialog.Adresse2 == 0 ) hwAusgang.VorAdressierung2 = null;
                    else
                    {
                        hwAusgang.VorAdressierung2 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung2();
                        hwAusgang.VorAdressierung2.Adresse = dialog.Adresse2.ToString();
                    }
                    if( dialog.Adresse3 == 0 ) hwAusgang.VorAdressierung3 = null;
                    else
                    {
                        hwAusgang.VorAdressierung3 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung3();
                        hwAusgang.VorAdressierung3.Adresse = dialog.Adresse3.ToString();
                    }
                    if( dialog.Adresse4 == 0 ) hwAusgang.VorAdressierung4 = null;
                    else
                    {
                        hwAusgang.VorAdressierung4 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung4();
                        hwAusgang.VorAdressierung4.Adresse = dialog.Adresse4.ToString();
                    }
                    if( dialog.Adresse5 == 0 ) hwAusgang.VorAdressierung5 = null;
                    else
                    {
                        hwAusgang.VorAdressierung5 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung5();
                        hwAusgang.VorAdressierung5.Adresse = dialog.Adresse5.ToString();
                    }
                    if( dialog.Adresse6 == 0 ) hwAusgang.VorAdressierung6 = null;
                    else
                    {
                        hwAusgang.VorAdressierung6 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung6();
                        hwAusgang.VorAdressierung6.Adresse = dialog.Adresse6.ToString();
                    }
                    if( dialog.Adresse7 == 0 ) hwAusgang.VorAdressierung7 = null;
                    else
                    {
                        hwAusgang.VorAdressierung7 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung7();
                        hwAusgang.VorAdressierung7.Adresse = dialog.Adresse7.ToString();
                    }
                    if( dialog.Adresse8 == 0 ) hwAusgang.VorAdressierung8 = null;
                    else
                    {
                        hwAusgang.VorAdressierung8 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung8();
                        hwAusgang.VorAdressierung8.Adresse = dialog.Adresse8.ToString();
                    }
                    if( dialog.Adresse9 == 0 ) hwAusgang.VorAdressierung9 = null;
                    else
                    {
                        hwAusgang.VorAdressierung9 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung9();
                        hwAusgang.VorAdressierung9.Adresse = dialog.Adresse9.ToString();
                    }
                    if( dialog.Adresse10 == 0 ) hwAusgang.VorAdressierung10 = null;
                    else
                    {
                        hwAusgang.VorAdressierung10 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung10();
                        hwAusgang.VorAdressierung10.Adresse = dialog.Adresse10.ToString();
                    }
                    if( dialog.Adresse11 == 0 ) hwAusgang.VorAdressierung11 = null;
                    else
                    {
                        hwAusgang.VorAdressierung11 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung11();
                        hwAusgang.VorAdressierung11.Adresse = dialog.Adresse11.ToString();
                    }
                    if( dialog.Adresse12 == 0 ) hwAusgang.VorAdressierung12 = null;
                    else
                    {
                        hwAusgang.VorAdressierung12 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung12();
                        hwAusgang.VorAdressierung12.Adresse = dialog.Adresse12.ToString();
                    }
                    if( dialog.Adresse13 == 0 ) hwAusgang.VorAdressierung13 = null;
                    else
                    {
                        hwAusgang.VorAdressierung13 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung13();
                        hwAusgang.VorAdressierung13.Adresse = dialog.Adresse13.ToString();
                    }
                    if( dialog.Adresse14 == 0 ) hwAusgang.VorAdressierung14 = null;
                    else
                    {
                        hwAusgang.VorAdressierung14 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung14();
                        hwAusgang.VorAdressierung14.Adresse = dialog.Adresse14.ToString();
                    }
                    if( dialog.Adresse15 == 0 ) hwAusgang.VorAdressierung15 = null;
                    else
                    {
                        hwAusgang.VorAdressierung15 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung15();
                        hwAusgang.VorAdressierung15.Adresse = dialog.Adresse15.ToString();
                    }
                    if( dialog.Adresse16 == 0 ) hwAusgang.VorAdressierung16 = null;
                    else
                    {
                        hwAusgang.VorAdressierung16 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung16();
                        hwAusgang.VorAdressierung16.Adresse = dialog.Adresse16.ToString();
                    }
                    if( dialog.Adresse17 == 0 ) hwAusgang.VorAdressierung17 = null;
                    else
                    {
                        hwAusgang.VorAdressierung17 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung17();
                        hwAusgang.VorAdressierung17.Adresse = dialog.Adresse17.ToString();
                    }
                    if( dialog.Adresse18 == 0 ) hwAusgang.VorAdressierung18 = null;
                    else
                    {
                        hwAusgang.VorAdressierung18 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung18();
                        hwAusgang.VorAdressierung18.Adresse = dialog.Adresse18.ToString();
                    }
                    if( dialog.Adresse19 == 0 ) hwAusgang.VorAdressierung19 = null;
                    else
                    {
                        hwAusgang.VorAdressierung19 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung19();
                        hwAusgang.VorAdressierung19.Adresse = dialog.Adresse19.ToString();
                    }
                    if( dialog.Adresse20 == 0 ) hwAusgang.VorAdressierung20 = null;
                    else
                    {
                        hwAusgang.VorAdressierung20 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung20();
                        hwAusgang.VorAdressierung20.Adresse = dialog.Adresse20.ToString();
                    }
                    if( dialog.Adresse21 == 0 ) hwAusgang.VorAdressierung21 = null;
                    else
                    {
                        hwAusgang.VorAdressierung21 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung21();
                        hwAusgang.VorAdressierung21.Adresse = dialog.Adresse21.ToString();
                    }
                    if( dialog.Adresse22 == 0 ) hwAusgang.VorAdressierung22 = null;
                    else
                    {
                        hwAusgang.VorAdressierung22 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung22();
                        hwAusgang.VorAdressierung22.Adresse = dialog.Adresse22.ToString();
                    }
                    if( dialog.Adresse23 == 0 ) hwAusgang.VorAdressierung23 = null;
                    else
                    {
                        hwAusgang.VorAdressierung23 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung23();
                        hwAusgang.VorAdressierung23.Adresse = dialog.Adresse23.ToString();
                    }
                    if( dialog.Adresse24 == 0 ) hwAusgang.VorAdressierung24 = null;
                    else
                    {
                        hwAusgang.VorAdressierung24 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung24();
                        hwAusgang.VorAdressierung24.Adresse = dialog.Adresse24.ToString();
                    }
                    if( dialog.Adresse25 == 0 ) hwAusgang.VorAdressierung25 = null;
                    else
                    {
                        hwAusgang.VorAdressierung25 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung25();
                        hwAusgang.VorAdressierung25.Adresse = dialog.Adresse25.ToString();
                    }
                    if( dialog.Adresse26 == 0 ) hwAusgang.VorAdressierung26 = null;
                    else
                    {
                        hwAusgang.VorAdressierung26 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung26();
                        hwAusgang.VorAdressierung26.Adresse = dialog.Adresse26.ToString();
                    }
                    if( dialog.Adresse27 == 0 ) hwAusgang.VorAdressierung27 = null;
                    else
                    {
                        hwAusgang.VorAdressierung27 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung27();
                        hwAusgang.VorAdressierung27.Adresse = dialog.Adresse27.ToString();
                    }
                    if( dialog.Adresse28 == 0 ) hwAusgang.VorAdressierung28 = null;
                    else
                    {
                        hwAusgang.VorAdressierung28 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung28();
                        hwAusgang.VorAdressierung28.Adresse = dialog.Adresse28.ToString();
                    }
                    if( dialog.Adresse29 == 0 ) hwAusgang.VorAdressierung29 = null;
                    else
                    {
                        hwAusgang.VorAdressierung29 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung29();
                        hwAusgang.VorAdressierung29.Adresse = dialog.Adresse29.ToString();
                    }
                    if( dialog.Adresse30 == 0 ) hwAusgang.VorAdressierung30 = null;
                    else
                    {
                        hwAusgang.VorAdressierung30 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung30();
                        hwAusgang.VorAdressierung30.Adresse = dialog.Adresse30.ToString();
                    }
                    if( dialog.Adresse31 == 0 ) hwAusgang.VorAdressierung31 = null;
                    else
                    {
                        hwAusgang.VorAdressierung31 = new ESTWRootHWPortGruppeHWAusgangVorAdressierung31();
                        hwAusgang.VorAdressierung31.Adresse = dialog.Adresse31.ToString();
                    }
                }
            }
        }

        private void checkBoxVorAdressieren_CheckedChanged( object sender, EventArgs e )
        {
            // Unchecking only disables the button; the stored slots are cleared when
            // SetValuesToObj runs.
            ValueChanged = true;
            if( checkBoxVorAdressieren.Checked ) buttonVorAdressieren.Enabled = true;
            else buttonVorAdressieren.Enabled = false;
        }

        private void radioButtonEingang_CheckedChanged( object sender, EventArgs e )
        {
            // Runs on both check and uncheck. The output-only groups are hidden and the editor
            // marked dirty either way; the input layout below applies only when the box becomes
            // checked.
            groupBoxAusgangszustaende.Visible = false;
            groupBoxMehrfachAdressen.Visible = false;

            ValueChanged = true;
            errorProvider.SetError( labelError, "" );
            if( radioButtonEingang.Checked )
            {
                // Inputs are limited to address 61. A larger value is cut to 61 before the Maximum
                // is lowered.
                if( numericUpDown1Adresse.Value > 61 ) numericUpDown1Adresse.Value = 61;
                numericUpDown1Adresse.Maximum = 61;
                groupBoxInvertStateAdresse1.Visible = false;
                groupBoxInvertStateAdresse2.Visible = false;
                groupBoxAdresse2.Enabled = false;
                groupBoxBit2.Enabled = false;
                groupBoxAdresse2.Visible = false;
                groupBoxBit2.Visible = false;
                // Recomputed from the currently selected manufacturer and device, and the protocol
                // stored in the record.
                numericUpDownAnzBits1.Value = GetAnzahlBits();
                // Hinweis Text einblenden in die Listbox für die Information (Hardware angepaßt.....)
                listBoxDCCWertebereich.Items.Clear();
                // Inputs always use the single range "1", as GetValuesFromObj also loads it.
                listBoxDCCWertebereich.Items.Add( "1" );
                listBoxDCCWertebereich.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets the anzahl bits.
        /// </summary>
        /// <returns></returns>
        private int GetAnzahlBits()
        {
            // Finds the bit-width limit for the checked direction. The manufacturer and device
            // come from the list selections, but the protocol comes from the record; a protocol
            // radio button changed without Apply has no effect. Without a direction, a port or a
            // stored protocol, the limit is 32.
            int nMaxValue;
            #region ermittle max. Wert je nach Hersteller 

            //-----------------------------------
            // Eingang / Ausgang
            //-----------------------------------

            // Eingang
            if( radioButtonEingang.Checked )
            {
                if( m_objRef != null )
                {
                    if( m_objRef.ProtokollSpecified )
                    {
                        string strHerstellerId = null;
                        if( listBoxHersteller.SelectedItem != null )
                            strHerstellerId = listBoxHersteller.SelectedItem.ToString();
                        string strDeviceId = null;
                        if( listBoxDeviceID.SelectedItem != null )
                            strDeviceId = listBoxDeviceID.SelectedItem.ToString();
                        string strVersion = null;
                        if( listBoxVersion.SelectedItem != null )
                            strVersion = listBoxVersion.SelectedItem.ToString();

                        nMaxValue = GetEingangsbitsFromHersteller( strHerstellerId, strDeviceId, strVersion, m_objRef.Protokoll );
                    }
                    else
                        nMaxValue = 32;
                }
                else
                    nMaxValue = 32;
            }
            // Ausgang
            else if( radioButtonAusgang.Checked )
            {
                if( m_objRef != null )
                {
                    if( m_objRef.ProtokollSpecified )
                    {
                        string strHerstellerId = null;
                        if( listBoxHersteller.SelectedItem != null )
                            strHerstellerId = listBoxHersteller.SelectedItem.ToString();
                        string strDeviceId = null;
                        if( listBoxDeviceID.SelectedItem != null )
                            strDeviceId = listBoxDeviceID.SelectedItem.ToString();
                        string strVersion = null;
                        if( listBoxVersion.SelectedItem != null )
                            strVersion = listBoxVersion.SelectedItem.ToString();

                        nMaxValue = GetAusgangsbitsFromHersteller( strHerstellerId, strDeviceId, strVersion, m_objRef.Protokoll );
                    }
                    else
                        nMaxValue = 32;
                }
                else
                    nMaxValue = 32;
            }
            else
                nMaxValue = 32;

            #endregion

            return nMaxValue;
        }

        /// <summary>
        /// Bezieht den max. Ausgangswert für eine Baugruppe aus einem Hersteller und einer Hersteller spezifischen Baugruppe
        /// </summary>
        /// <param name="strHersteller"></param>
        /// <param name="strDevice"></param>
        /// <param name="strVersion"></param>
        /// <param name="protokollTyp"></param>
        /// <returns></returns>
        private int GetAusgangsbitsFromHersteller( string strHersteller, string strDevice, string strVersion, HwPortProtokoll protokollTyp )
        {
            // "UserDefined" as manufacturer or device returns 32 before the table is consulted.
            // Littfinski and Viessmann give 16, Zimo gives 16 with DCC, 32 with the Zimo protocol
            // and 8 with other protocols, and every other listed manufacturer gives 8. A name not
            // in the table, including null, gives 32.
            if( strHersteller == HerstellerID.UserDefined.ToString() || strDevice == "UserDefined" )
                return 32;

            switch( strHersteller )
            {
                case "Digitrax":
                {
                    return 8;
                }
                case "ESU":
                {
                    return 8;
                }
                case "Fremo":
                {
                    return 8;
                }
                case "Fleischmann":
                {
                    return 8;
                }
                case "KreischerDatentechnik":
                {
                    return 8;
                }
                case "Lenz":
                {
                    return 8;
                }
                case "Littfinski":
                {
                    return 16;
                }
                case "Maerklin":
                {
                    return 8;
                }
                case "PeterStaerz":
                {
                    return 8;
                }
                case "Rautenhaus":
                {
                    return 8;
                }
                case "Roco":
                {
                    return 8;
                }
                case "Tams":
                {
                    return 8;
                }
                case "Tillig":
                {
                    return 8;
                }
                case "TrainControl":
                {
                    return 8;
                }
                case "Trix":
                {
                    return 8;
                }
                case "Uhlenbrock":
                {
                    return 8;
                }
                case "Viessmann":
                {
                    return 16;
                }
                case "Zimo":
                {
                    // Only Zimo outputs depend on the protocol; for every other manufacturer the
                    // protocol has no effect here.
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.DCC: return 16;
                        case HwPortProtokoll.Zimo: return 32;
                    }
                    return 8;
                }
            }
            return 32;
        }

        /// <summary>
        /// Bezieht den max. Eingangswert für eine Baugruppe aus einem Hersteller und einer Hersteller spezifischen Baugruppe
        /// </summary>
        /// <param name="strHersteller"></param>
        /// <param name="strDevice"></param>
        /// <param name="strVersion"></param>
        /// <param name="protokollTyp"></param>
        /// <returns></returns>
        private int GetEingangsbitsFromHersteller( string strHersteller, string strDevice, string strVersion, HwPortProtokoll protokollTyp )
        {
            // Same "UserDefined" rule as for outputs. Most manufacturers give 16 with S88 or DCC
            // and 8 otherwise, while KreischerDatentechnik, PeterStaerz and TrainControl always
            // give 8. Zimo adds RS = 8 and Zimo = 32. For example, Lenz with RS gives 8, and an
            // unknown manufacturer gives 32.
            if( strHersteller == HerstellerID.UserDefined.ToString() || strDevice == "UserDefined" )
                return 32;

            switch( strHersteller )
            {
                case "Digitrax":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "ESU":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Fremo":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Fleischmann":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "KreischerDatentechnik":
                {
                    return 8;
                }
                case "Lenz":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Littfinski":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Maerklin":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "PeterStaerz":
                {
                    return 8;
                }
                case "Rautenhaus":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Roco":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Tams":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Tillig":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "TrainControl":
                {
                    return 8;
                }
                case "Trix":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Uhlenbrock":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Viessmann":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                    }
                    return 8;
                }
                case "Zimo":
                {
                    switch( protokollTyp )
                    {
                        case HwPortProtokoll.S88:
                        case HwPortProtokoll.DCC: return 16;
                        case HwPortProtokoll.RS: return 8;
                        case HwPortProtokoll.Zimo: return 32;// 32 Bits = 4 Byte
                    }
                    return 8;
                }
            }
            return 32;
        }

        private void radioButtonAusgang_CheckedChanged( object sender, EventArgs e )
        {
            // Runs on both check and uncheck. Each run shows the output-only groups, marks the
            // editor dirty and reloads the full range list, which drops any selection.
            groupBoxAusgangszustaende.Visible = true;
            groupBoxMehrfachAdressen.Visible = true;
            ValueChanged = true;
            errorProvider.SetError( labelError, "" );
            // wieder mit allen DekoderWertebereichen füllen!!! wird sonst überschrieben...
            string[] strHwPorts = System.Enum.GetNames( typeof( HWPortWertebereich ) );
            // The range list is reset to every HWPortWertebereich name, because the input handler
            // replaces it with the single entry "1".
            listBoxDCCWertebereich.Items.Clear();
            listBoxDCCWertebereich.Items.AddRange( strHwPorts );

            if( radioButtonAusgang.Checked )
            {
                // Outputs allow addresses up to 1023 on both address controls, above the input
                // limit of 61.
                numericUpDown1Adresse.Maximum = 1023;
                numericUpDown2Adresse.Maximum = 1023;
                groupBoxInvertStateAdresse2.Enabled = false;
                groupBoxAdresse2.Visible = true;
                groupBoxBit2.Visible = true;
                numericUpDownAnzBits1.Enabled = true;
                // After the reload nothing is selected (SelectedIndex -1), so this test shows both
                // invert groups, and the check below sets the missing-range error, until the user
                // picks a range.
                if( ( (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_4.ToString()
                    || (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_2.ToString()
                    || (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_1.ToString()
                    || listBoxDCCWertebereich.SelectedIndex == -1 ) && radioButtonAusgang.Checked )
                {
                    if( (string)listBoxDCCWertebereich.SelectedItem == HWPortWertebereich.Impuls_Ausgaenge_1.ToString() )
                    {
                        groupBoxInvertStateAdresse1.Visible = false;
                        groupBoxInvertStateAdresse2.Visible = false;
                    }
                    else
                    {
                        groupBoxInvertStateAdresse1.Visible = true;
                        groupBoxInvertStateAdresse2.Visible = true;
                    }
                }
                else
                {
                    groupBoxInvertStateAdresse1.Visible = false;
                    groupBoxInvertStateAdresse2.Visible = false;
                    if( numericUpDownAnzBits1.Value == 0 )
                        numericUpDownAnzBits1.Value = 32;
                }

                if( ( listBoxDCCWertebereich.SelectedIndex >= 0 ) )
                {
                    errorProvider.SetError( listBoxDCCWertebereich, "" );
                }
                else
                {
                    errorProvider.SetError( listBoxDCCWertebereich, "Auswahl fehlt" );
                }
            }
        }

        private void listBoxHersteller_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Raised only while GetValuesFromObj selects the stored manufacturer, so the device
            // list it has just filled is kept.
            if( m_bIgnoreSelection )
                return;

            ValueChanged = true;
            // passend zum Hersteller die AnzahlBit 
            if( listBoxHersteller.SelectedIndex == 0 )
            {
                // die "UseDefined" stehen immer an der ersten Stelle !
                if( listBoxDeviceID.SelectedIndex == 0 )
                {
                    // UserDefined manufacturer with the first device: only the bit width is
                    // recomputed. With no device selected (-1), nothing but the dirty flag
                    // changes.
                    numericUpDownAnzBits1.Value = GetAnzahlBits();
                }
                else if( listBoxDeviceID.SelectedIndex > 0 )
                {
                    // neuen Dekoder sonst leeren Text einfügen ...
                    string[] strDeviceIDs = GetDeviceIDs( listBoxHersteller.SelectedItem.ToString() );
                    // The device list is rebuilt and reset to its first entry, "UserDefined".
                    // GetAnzahlBits therefore sees that device and returns 32.
                    listBoxDeviceID.Items.Clear();
                    listBoxDeviceID.Items.AddRange( strDeviceIDs );
                    listBoxDeviceID.SelectedIndex = 0;
                    numericUpDownAnzBits1.Value = GetAnzahlBits();
                }
            }
            else if( listBoxHersteller.SelectedIndex > 0 )
            {
                // neuen Dekoder sonst leeren Text einfügen ...
                string[] strDeviceIDs = GetDeviceIDs( listBoxHersteller.SelectedItem.ToString() );
                // A real manufacturer: the device list is rebuilt for it and reset to
                // "UserDefined", so the width is 32 until a different device is chosen. Choosing
                // Zimo gives {UserDefined, MX8, MX9} with UserDefined selected.
                listBoxDeviceID.Items.Clear();
                listBoxDeviceID.Items.AddRange( strDeviceIDs );
                listBoxDeviceID.SelectedIndex = 0;
                numericUpDownAnzBits1.Value = GetAnzahlBits();
            }
        }

        private string[] GetDeviceIDs( string strHerstellerId )
        {
            // "UserDefined" is always first, which the Hersteller handler relies on when it resets
            // the selection to index 0. Only Zimo offers further devices; every other or unknown
            // manufacturer gets the single entry.
            switch( strHerstellerId )
            {
                case "Digitrax":
                case "ESU":
                case "Fremo":
                case "Fleischmann":
                case "KreischerDatentechnik":
                case "Lenz":
                case "Littfinski":
                case "Maerklin":
                case "PeterStaerz":
                case "Rautenhaus":
                case "Roco":
                case "Tams":
                case "Tillig":
                case "TrainControl":
                case "Trix":
                case "Uhlenbrock":
                case "Viessmann":
                {
                    return new string[] { "UserDefined" };
                }
                case "Zimo":
                {
                    return new string[] { "UserDefined", "MX8", "MX9" };
                }
            }
            return new string[] { "UserDefined" };
        }

        private void listBoxDeviceID_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Changing the device only marks the editor dirty; the bit width is recomputed only by
            // the manufacturer and input handlers.
            ValueChanged = true;
        }

        private void radioButtonProtokoll_CheckedChanged( object sender, EventArgs e )
        {
            // Only marks the editor dirty. GetAnzahlBits reads the stored protocol, so a new
            // choice affects the width only after Apply.
            ValueChanged = true;
        }

        private void linkLabelProtokoll_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            HelpDialog dialog = new HelpDialog( this.GetType(), "Protokoll" );
            dialog.Show( this );
        }

        private void buttonGoto2_EnabledChanged( object sender, EventArgs e )
        {
            // Same image swap as buttonGoto, so that the disabled state is visible.
            if( buttonGoto2.Enabled )
            {
                buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonGoto2_Click( object sender, EventArgs e )
        {
            // Jumps to the first referrer found by a fresh query. The button is enabled only in
            // the single-reference case of GetValuesFromObj, and the referrer is expected to
            // implement IUniqueID.
            object[] arrResults = Form1.m_estwRoot.GetReferencesHwPort( m_objRef.ID );
            IUniqueID refObj = (IUniqueID)arrResults[0];
            m_frmForm1.SelectTreeView( refObj.ID );
        }
    }
}
