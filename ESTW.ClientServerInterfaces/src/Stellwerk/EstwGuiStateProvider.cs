/*
 * Holds the GUI input state for one signal-box view: the command-line and train-number text boxes
 * with an undo history for each, the controls whose overlay is switched on, the selected controls,
 * and the current context-menu type. The context-menu type, overlay colour, command-line text and
 * train-number text are static fields, so every instance shares them. Their setters and the
 * deactivate methods raise static events with a null sender. Assigning InputLine or ZnInputLine
 * pushes the old text onto that line's history, and RemoveLastInput pops it back; on the command
 * line this also trims the overlay list from the end. Monitorbild must be set before ZnInputLine
 * is assigned while ZnTextBox is set, because that setter calls it.
 */
#region Imports

using System;
using System.Collections.Generic;

using System.Windows.Forms;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

#endregion

namespace ESTW.Stellwerk
{
    /// <summary>
    /// Implements IStateProvider. Per-instance lists and text boxes sit beside the static state
    /// described above, so two instances see the same CmdLine and context-menu type but keep
    /// separate histories.
    /// </summary>
    public sealed class EstwGuiStateProvider : IStateProvider
    {
        /// <summary>
        /// Every static event here is raised with a null sender and EventArgs.Empty, so a handler
        /// cannot tell which instance raised it.
        /// </summary>
        public static event EventHandler ContextMenuTypeChanged;
        public static event EventHandler DeactivateAllOverlayControlsCalled;
        public static event EventHandler DeactivateOnlyRoadControlsCalled;
        public static event EventHandler DeactivateDestinationAndRoadControlsCalled;
        public static event EventHandler DeSelectAllControlsCalled;
        public static event EventHandler OverlayColorCalled;
        public static event EventHandler AktualizeKfGrey;

        /// <summary>
        /// Holds -1 when no start point is set. Otherwise it holds the index of the Monitorbild on
        /// which SetCurrentContextMenuType first saw a start-point flag.
        /// </summary>
        private int m_iStartSignalActivatedFromMonitorbild = -1;
        private int m_iDestinationSignalActivatedFromMonitorbild = -1;
        private bool m_bContextMenuVisible;
        /// <summary>
        /// Static, so one value is shared by all instances. SetCurrentContextMenuType compares this
        /// previous value with the new one to detect flags that have just been set.
        /// </summary>
        private static ContextMenuTypes ms_contextMenuType;
        /// <summary>
        /// Kept in activation order. The two partial deactivate methods keep the first one or two
        /// entries and drop everything after them.
        /// </summary>
        private readonly List<IUiBase> m_ActivatedOverlays = new List<IUiBase>();
        private readonly List<IUiBase> m_SelectedObjects = new List<IUiBase>();
        /// <summary>
        /// Each history is a stack with the newest text at the end. Both are cleared by
        /// RemoveAllInput, and by RemoveActivatedOverlay once no overlays remain.
        /// </summary>
        private readonly List<string> m_LastCmdLineContent = new List<string>();
        private readonly List<string> m_LastZnLineContent = new List<string>();
        private TextBox m_CmdTextBox;
        private TextBox m_ZnTextBox;
        /// <summary>
        /// Set to false by the command-line setter and true by the train-number setter.
        /// RemoveLastInput reads it to choose which history to undo.
        /// </summary>
        private bool m_bCmdZnLine;
        private string[] m_UWege;
        private string[] m_DWege;
        private string m_FahrstrasseStellbefehl;

        private string[] m_AnbietefeldAuswahl;

        private bool m_bSupportDWege;
        private bool m_bSupportUWege;
        private static EstwColor ms_overlayColor;
        /// <summary>
        /// Public and static, so code outside this class can read and write it directly.
        /// </summary>
        public static bool ms_bKfGrey = false;
        private static string ms_textBoxZugnummer;
        private static string ms_cmdLine;
        private IEstwMonitorbild m_ifcEstwMonitorbild;
        /// <summary>
        /// The InputLine setter sets this to true just before it writes CmdTextBox and CmdLine, and
        /// back to false right after.
        /// </summary>
        private bool m_bInputIsFromGuiDllControl;

        /// <summary>
        /// With a Monitorbild it calls that object's LupeEingabefeld_AktualizeKFGrey and passes the
        /// same object as sender. With null it raises the static AktualizeKfGrey event instead, if
        /// anyone has subscribed.
        /// </summary>
        public void AktualizeKfState(IEstwMonitorbild ifcMonitorbild)
        {
            if (ifcMonitorbild != null)
            {
                ifcMonitorbild.LupeEingabefeld_AktualizeKFGrey(ifcMonitorbild, EventArgs.Empty);
            }
            else
            {
                if (AktualizeKfGrey != null)
                {
                    AktualizeKfGrey(null, EventArgs.Empty);
                }
            }
        }

        public EstwGuiStateProvider()
        {
        }

        public string[] AnbietefeldAuswahl
        {
            get
            {
                return m_AnbietefeldAuswahl;

            }

            set
            {
                m_AnbietefeldAuswahl = value;
            }
        }

        public int StartSignalActivatedFromMonitorbild
        {
            get { return m_iStartSignalActivatedFromMonitorbild; }
            set { m_iStartSignalActivatedFromMonitorbild = value; }
        }

        public int DestinationSignalActivatedFromMonitorbild
        {
            get { return m_iDestinationSignalActivatedFromMonitorbild; }
            set { m_iDestinationSignalActivatedFromMonitorbild = value; }
        }

        public bool ContextMenuVisible
        {
            get { return m_bContextMenuVisible; }
            set { m_bContextMenuVisible = value; }
        }



        /// <summary>
        /// Null and controls already in the list are ignored. New controls are added at the end,
        /// which keeps the order the deactivate methods depend on.
        /// </summary>
        public void StoreActivatedOverlay(IUiBase control)
        {
            if (control != null)
            {
                if (!m_ActivatedOverlays.Contains(control))
                {
                    m_ActivatedOverlays.Add(control);
                }
            }
        }

        /// <summary>
        /// The histories are cleared whenever the list is empty after this call, even if the given
        /// control was never in the list.
        /// </summary>
        public void RemoveActivatedOverlay(IUiBase control)
        {
            if (m_ActivatedOverlays.Contains(control))
            {
                m_ActivatedOverlays.Remove(control);
            }
            if (m_ActivatedOverlays.Count == 0)
            {
                m_LastCmdLineContent.Clear();
                m_LastZnLineContent.Clear();
            }
        }

        public ContextMenuTypes GetCurrentContextMenuType()
        {
            return ms_contextMenuType;
        }

        /// <summary>
        /// Records the Monitorbild index only for start or endpoint flags that are absent from the
        /// previous type and present in the new one. Example: the type changes from none to
        /// ArrangeRailwayStartpoint with index 2, so StartSignalActivatedFromMonitorbild becomes 2.
        /// A later type with neither start flag resets it to -1. ContextMenuTypeChanged is raised
        /// on every call, even if the type did not change.
        /// </summary>
        public void SetCurrentContextMenuType(ContextMenuTypes menuTypes, int iMonitorbildIndex)
        {
            if ((ms_contextMenuType & ContextMenuTypes.ArrangeRailwayStartpoint) == 0)
            {
                if ((menuTypes & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
                {
                    StartSignalActivatedFromMonitorbild = iMonitorbildIndex;
                }
            }
            if ((ms_contextMenuType & ContextMenuTypes.CompleteRailwayStartpoint) == 0)
            {
                if ((menuTypes & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                {
                    StartSignalActivatedFromMonitorbild = iMonitorbildIndex;
                }
            }
            if ((ms_contextMenuType & ContextMenuTypes.ArrangeRailwayEndpoint) == 0)
            {
                if ((menuTypes & ContextMenuTypes.ArrangeRailwayEndpoint) == ContextMenuTypes.ArrangeRailwayEndpoint)
                {
                    DestinationSignalActivatedFromMonitorbild = iMonitorbildIndex;
                }
            }
            if ((ms_contextMenuType & ContextMenuTypes.CompleteRailwayEndpoint) == 0)
            {
                if ((menuTypes & ContextMenuTypes.CompleteRailwayEndpoint) == ContextMenuTypes.CompleteRailwayEndpoint)
                {
                    DestinationSignalActivatedFromMonitorbild = iMonitorbildIndex;
                }
            }
            // The four checks above must run before this assignment because they compare against
            // the old type. The two resets below must run after it.
            ms_contextMenuType = menuTypes;
            // A start index stays set while either the Arrange or the Complete start flag is
            // present, so removing only one of the two keeps it.
            if ((ms_contextMenuType & ContextMenuTypes.ArrangeRailwayStartpoint) == 0)
            {
                if ((ms_contextMenuType & ContextMenuTypes.CompleteRailwayStartpoint) == 0)
                {
                    StartSignalActivatedFromMonitorbild = -1;
                }
            }
            if ((ms_contextMenuType & ContextMenuTypes.ArrangeRailwayEndpoint) == 0)
            {
                if ((ms_contextMenuType & ContextMenuTypes.CompleteRailwayEndpoint) == 0)
                {
                    DestinationSignalActivatedFromMonitorbild = -1;
                }
            }
            if (ContextMenuTypeChanged != null)
            {
                ContextMenuTypeChanged(null, EventArgs.Empty);
            }
        }

        public string InputLine
        {
            get
            {
                // With no command text box attached, the getter returns an empty string.
                if (CmdTextBox != null)
                {
                    return CmdTextBox.Text;
                }
                return "";
            }
            // With no CmdTextBox, the setter only marks the command line as the last one edited.
            // Otherwise it pushes the current non-empty text onto the history, writes the new
            // value, and copies the box text into the static CmdLine, which raises CmdLineChanged
            // only when the text differs. An empty old text is not stored, so undo skips over it.
            set
            {
                m_bCmdZnLine = false;
                if (CmdTextBox != null)
                {
                    if (!string.IsNullOrEmpty(CmdTextBox.Text))
                    {
                        m_LastCmdLineContent.Add(CmdTextBox.Text);
                    }
                    InputIsFromGuiDllControl = true;
                    if (CmdTextBox.Text != value)
                    {
                        CmdTextBox.Text = value;
                    }
                    if(CmdLine != CmdTextBox.Text)
                    {
                        CmdLine = CmdTextBox.Text;
                    }
                    InputIsFromGuiDllControl = false;
                    // SetFocus is passed as the top-level flag, so the box gets focus only when
                    // SetFocus is true.
                    if (SetFocus)
                    {
                        SetEinZeileFocus(SetFocus);
                    }
                }
            }
        }

        public string ZnInputLine
        {
            get
            {
                if (ZnTextBox != null)
                {
                    return ZnTextBox.Text;
                }
                return "";
            }
            // Pushes the current non-empty train-number text onto its history, then publishes the
            // new text through the static TextBoxZugnummer, which always raises
            // TextBoxZugnummerChanged. The command box is focused only if the Monitorbild reports
            // that it is the top-level window.
            set
            {
                m_bCmdZnLine = true;
                if (ZnTextBox != null)
                {
                    if (!string.IsNullOrEmpty(ZnTextBox.Text))
                    {
                        m_LastZnLineContent.Add(ZnTextBox.Text);
                    }
                    ZnTextBox.Text = value;
                    TextBoxZugnummer = ZnTextBox.Text;

                    
                    bool bIsTopLevel = m_ifcEstwMonitorbild.IsTopLevelWindow();
                    SetEinZeileFocus(bIsTopLevel);
                }
            }
        }

        public TextBox CmdTextBox
        {
            get
            {
                return m_CmdTextBox;
            }
            set
            {
                m_CmdTextBox = value;
            }
        }

        public TextBox ZnTextBox
        {
            get
            {
                return m_ZnTextBox;
            }
            set
            {
                m_ZnTextBox = value;
            }
        }
        /// <summary>
        /// Undoes one step on whichever line was assigned last and returns the text that was shown
        /// before the undo. On the command line, an empty history clears the box, and the overlay
        /// and context-menu adjustments run only when the restored text is not empty.
        /// </summary>
        public string RemoveLastInput()
        {
            string oldInputText = "";
            string newInputText = "";

            if (!m_bCmdZnLine)
            {
                if (m_LastCmdLineContent.Count > 0)
                {
                    if (CmdTextBox != null)
                    {
                        oldInputText = CmdTextBox.Text;
                        newInputText = m_LastCmdLineContent[m_LastCmdLineContent.Count - 1];
                        m_LastCmdLineContent.RemoveAt(m_LastCmdLineContent.Count - 1);
                    }
                }
                else
                {
                    if (CmdTextBox != null)
                    {
                        oldInputText = CmdTextBox.Text;
                        newInputText = "";
                    }
                }

                if (CmdTextBox != null && !string.IsNullOrEmpty(newInputText))
                {
                    // Example: the previous text is "12-34" and the restored text is "12". There
                    // is no "-", the previous text has no "#" or space and no ZusatzExist prefix,
                    // and there is no ".", so ArrangeRailwayEndpoint is cleared and the
                    // destination and road overlays are hidden.
                    if (newInputText.IndexOf("-") == -1)                     // nur eine AV
                    {
                        if (oldInputText.IndexOf("#") == -1 && oldInputText.IndexOf(" ") == -1 && !ZusatzExist(oldInputText))
                        {
                            if (newInputText.IndexOf(".") == -1)             // keine UeWe
                            {
                                // The index 0 passed here is never stored. Removing a flag from
                                // the current type cannot produce a newly set flag; it can only
                                // reset the destination index to -1.
                                SetCurrentContextMenuType(GetCurrentContextMenuType() & ~ContextMenuTypes.ArrangeRailwayEndpoint, 0);
                                DeactivateDestinationAndRoadControls();
                            }
                            else                                             // UeWe
                            {
                                // Example: the restored text is "12.5". Only the overlays after
                                // the kept start and destination entries are hidden.
                                DeactivateOnlyRoadControls();
                            }
                        }
                    }

                    // For the "12" example above, this block also runs. It clears
                    // CompleteRailwayEndpoint and calls DeactivateDestinationAndRoadControls a
                    // second time, which finds nothing left to remove and raises no event.
                    if (newInputText.IndexOf(".") == -1)         // keine UeWe
                    {
                        if (oldInputText.IndexOf("#") == -1 && oldInputText.IndexOf(" ") == -1 && !ZusatzExist(oldInputText))
                        {
                            if (newInputText.IndexOf("-") == -1)         // nur AV
                            {
                                SetCurrentContextMenuType(GetCurrentContextMenuType() & ~ContextMenuTypes.CompleteRailwayEndpoint, 0);
                                DeactivateDestinationAndRoadControls();
                            }
                            else          // AV - ZV
                            {
                                DeactivateOnlyRoadControls();
                            }
                        }
                    }
                }

                // The restored text is written and CmdLine is reassigned unconditionally, so
                // CmdLineChanged is raised even when the text is unchanged.
                if (CmdTextBox != null)
                {
                    CmdTextBox.Text = newInputText;
                    CmdLine = CmdTextBox.Text;
                }
            }
            else
            {
                // The train-number branch only restores text. It does not touch overlays or the
                // context-menu type.
                if (m_LastZnLineContent.Count > 0)
                {
                    if (ZnTextBox != null)
                    {
                        oldInputText = ZnTextBox.Text;
                        ZnTextBox.Text = m_LastZnLineContent[m_LastZnLineContent.Count - 1];
                        m_LastZnLineContent.RemoveAt(m_LastZnLineContent.Count - 1);
                        TextBoxZugnummer = ZnTextBox.Text;
                    }
                }
                else
                {
                    if (ZnTextBox != null)
                    {
                        oldInputText = ZnTextBox.Text;
                        ZnTextBox.Text = "";
                        TextBoxZugnummer = ZnTextBox.Text;
                    }
                }
            }
            return oldInputText;
        }

        /// <summary>
        /// Returns true only when the text starts with one of the seven listed prefixes, each
        /// ending in a comma. The match is case-sensitive. Null or empty text returns false.
        /// </summary>
        private bool ZusatzExist(string oldInputText)
        {
            bool bZusatzExist = false;
            if (!string.IsNullOrEmpty(oldInputText))
            {
                if (oldInputText.StartsWith("M,"))
                {
                    bZusatzExist = true;
                }
                else if (oldInputText.StartsWith("FM,"))
                {
                    bZusatzExist = true;
                }
                else if (oldInputText.StartsWith("MS,"))
                {
                    bZusatzExist = true;
                }
                else if (oldInputText.StartsWith("FMS,"))
                {
                    bZusatzExist = true;
                }
                else if (oldInputText.StartsWith("F,"))
                {
                    bZusatzExist = true;
                }
                else if (oldInputText.StartsWith("S,"))
                {
                    bZusatzExist = true;
                }
                else if (oldInputText.StartsWith("FS,"))
                {
                    bZusatzExist = true;
                }
            }
            return bZusatzExist;
        }

        /// <summary>
        /// The histories are cleared first, but the ZnInputLine assignment that follows pushes the
        /// old non-empty train-number text again and sets the Zn line as last edited. A following
        /// RemoveLastInput therefore restores that train number. Overlays are cleared without going
        /// through RemoveActivatedOverlay.
        /// </summary>
        public void RemoveAllInput(bool bIsTopLevelWindow)
        {
            m_LastCmdLineContent.Clear();
            m_LastZnLineContent.Clear();

            ResetInputLine(bIsTopLevelWindow);
            ZnInputLine = "";

            DeactivateAllOverlayControls();
        }

        /// <summary>
        /// Before clearing the command line, it saves the two-character field of a recognised
        /// command into LastEstwNr. If the text is not recognised, LastEstwNr keeps its earlier
        /// value. The cleared text is not pushed onto the history.
        /// </summary>
        private void ResetInputLine(bool bIsTopLevelWindow)
        {
            m_bCmdZnLine = false;

            if (CmdTextBox != null)
            {
                string strLastEstwNr;
                if (IsKfCommand(CmdTextBox.Text, out strLastEstwNr))
                {
                    LastEstwNr = strLastEstwNr;
                }
                CmdTextBox.Text = "";
                CmdLine = CmdTextBox.Text;

                SetEinZeileFocus(bIsTopLevelWindow);
            }
        }

        /// <summary>
        /// For each listed prefix, the text must be at least the prefix length plus two characters
        /// long, and the two characters right after the prefix are returned. Example: "BE,0712"
        /// returns "07". A text that is too short, such as "BE,0", falls through and returns false.
        /// </summary>
        private bool IsKfCommand(string text, out string lastEstwNr)
        {
            if (text.Length >= 6 && text.StartsWith("AWU,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("AZG,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 5 && text.StartsWith("BE,"))
            {
                lastEstwNr = text.Substring(3, 2);
                return true;
            }
            if (text.Length >= 5 && text.StartsWith("BG,"))
            {
                lastEstwNr = text.Substring(3, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("BHA,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 5 && text.StartsWith("DA,"))
            {
                lastEstwNr = text.Substring(3, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("DHA,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("EE1,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("EE2,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 5 && text.StartsWith("ES,"))
            {
                lastEstwNr = text.Substring(3, 2);
                return true;
            }
            if (text.Length >= 5 && text.StartsWith("FA,"))
            {
                lastEstwNr = text.Substring(3, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("FAE,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 7 && text.StartsWith("FESP,"))
            {
                lastEstwNr = text.Substring(5, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("FHA,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 7 && text.StartsWith("FHAE,"))
            {
                lastEstwNr = text.Substring(5, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("BHU,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("GHU,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("KEE,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("KEL,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("LE1,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("LE2,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 5 && text.StartsWith("SE,"))
            {
                lastEstwNr = text.Substring(3, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("VE1,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("VE2,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("WHU,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("WLE,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            if (text.Length >= 6 && text.StartsWith("WUE,"))
            {
                lastEstwNr = text.Substring(4, 2);
                return true;
            }
            // "ML," is followed by one field of any length. The two characters after the next
            // comma are returned. Example: "ML,5,07" has its comma at index 4, so the length must
            // be at least 7, and the result is "07".
            if (text.Length > 3 && text.StartsWith("ML,"))
            {
                int i = text.IndexOf(",", 3);
                if (i > 0)
                {
                    if (text.Length >= (i + 2 + 1))
                    {
                        lastEstwNr = text.Substring(i + 1, 2);
                        return true;
                    }
                }
            }
            // When no prefix matches, the out value is an empty string, never null.
            lastEstwNr = "";
            return false;
        }

        public string LastEstwNr { get; set; }

        public int OverlayCount
        {
            get { return m_ActivatedOverlays.Count; }
        }

        /// <summary>
        /// The index must lie between 0 and OverlayCount - 1; the list indexer throws for any other
        /// value.
        /// </summary>
        public IUiBase GetOverlayControl(int iIndex)
        {
            return m_ActivatedOverlays[iIndex];
        }

        /// <summary>
        /// Two-track level crossings have both track overlays switched off, and every other control
        /// has ShowOverlay switched off. The list is then emptied. The event is raised only when
        /// the list was not empty, and the undo histories are left as they are.
        /// </summary>
        public void DeactivateAllOverlayControls()
        {
            if (m_ActivatedOverlays.Count > 0)
            {
                for (int index = 0; index < OverlayCount; index++)
                {
                    IUiBase control = GetOverlayControl(index);
                    if (control is IBahnuebergang2Gleisig)
                    {
                        IBahnuebergang2Gleisig bue = (IBahnuebergang2Gleisig)control;
                        bue.ShowOverlayGleis1 = false;
                        bue.ShowOverlayGleis2 = false;
                    }
                    else
                    {
                        control.ShowOverlay = false;
                    }
                }
                m_ActivatedOverlays.Clear();
                if (DeactivateAllOverlayControlsCalled != null) DeactivateAllOverlayControlsCalled(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// iStart is 0, 1 or 2: one is added for each of the start and destination indexes that
        /// equals this Monitorbild's index. Example: both equal 3, the Monitorbild index is 3, and
        /// there are 5 overlays, so entries 2 to 4 are hidden and removed and the event is raised.
        /// Monitorbild must be set, because its index is read.
        /// </summary>
        public void DeactivateOnlyRoadControls()
        {
            bool bOverlayStateChanged = false;

            int iStart = 0;
            if (StartSignalActivatedFromMonitorbild == Monitorbild.MonitorbildIndex)
            {
                iStart++;
            }
            if (DestinationSignalActivatedFromMonitorbild == Monitorbild.MonitorbildIndex)
            {
                iStart++;
            }

            for (int index = iStart; index < OverlayCount; index++)
            {
                IUiBase control = GetOverlayControl(index);
                if (control is IBahnuebergang2Gleisig)
                {
                    IBahnuebergang2Gleisig bue = (IBahnuebergang2Gleisig)control;
                    bue.ShowOverlayGleis1 = false;
                    bue.ShowOverlayGleis2 = false;
                }
                else
                {
                    control.ShowOverlay = false;
                }
            }

            int iCountBefore = m_ActivatedOverlays.Count;
            // When the list holds fewer entries than iStart, nothing is hidden or removed and no
            // event is raised. This check also keeps RemoveRange from receiving a negative count.
            if (m_ActivatedOverlays.Count >= iStart)
            {
                m_ActivatedOverlays.RemoveRange(iStart, m_ActivatedOverlays.Count - iStart);
            }
            int iCountAfter = m_ActivatedOverlays.Count;
            if (iCountBefore != iCountAfter)
            {
                bOverlayStateChanged = true;
            }

            if (bOverlayStateChanged)
                if (DeactivateOnlyRoadControlsCalled != null) DeactivateOnlyRoadControlsCalled(null, EventArgs.Empty);
        }

        /// <summary>
        /// Does nothing without a command text box, when the box already has focus, or when the
        /// flag is false.
        /// </summary>
        public void SetEinZeileFocus(bool bIsTopLevelWindow)
        {
            if (m_CmdTextBox != null)
            {
                if ((!m_CmdTextBox.Focused) && bIsTopLevelWindow)
                {
                    m_CmdTextBox.Focus();
                }
            }
        }
        /// <summary>
        /// Keeps only the first overlay, and only when the start index equals this Monitorbild's
        /// index. The destination index is not considered here, so with no start on this
        /// Monitorbild every overlay is hidden.
        /// </summary>
        public void DeactivateDestinationAndRoadControls()
        {
            bool bOverlayStateChanged = false;

            int iStart = 0;
            if (StartSignalActivatedFromMonitorbild == Monitorbild.MonitorbildIndex)
            {
                iStart = 1;
            }

            for (int index = iStart; index < OverlayCount; index++)
            {
                IUiBase control = GetOverlayControl(index);
                if (control is IBahnuebergang2Gleisig)
                {
                    IBahnuebergang2Gleisig bue = (IBahnuebergang2Gleisig)control;
                    bue.ShowOverlayGleis1 = false;
                    bue.ShowOverlayGleis2 = false;
                }
                else
                {
                    control.ShowOverlay = false;
                }
            }

            int iCountBefore = m_ActivatedOverlays.Count;
            if (m_ActivatedOverlays.Count >= iStart)
            {
                m_ActivatedOverlays.RemoveRange(iStart, m_ActivatedOverlays.Count - iStart);
            }
            int iCountAfter = m_ActivatedOverlays.Count;
            if (iCountBefore != iCountAfter)
            {
                bOverlayStateChanged = true;
            }

            if (bOverlayStateChanged)
                if (DeactivateDestinationAndRoadControlsCalled != null) DeactivateDestinationAndRoadControlsCalled(null, EventArgs.Empty);
        }

        /// <summary>
        /// Every activated overlay gets the colour, even when it is unchanged. The shared static
        /// colour is updated, and OverlayColorCalled raised, only when the colour differs under
        /// EstwColor's != operator.
        /// </summary>
        public void ChangeOverlayColorOfAllControls(EstwColor color)
        {
            for (int index = 0; index < OverlayCount; index++)
            {
                IUiBase control = GetOverlayControl(index);
                control.OverlayColor = color;
            }
            if (OverlayColor != color)
            {
                OverlayColor = color;
                if (OverlayColorCalled != null)
                {
                    OverlayColorCalled(null, EventArgs.Empty);
                }
            }
        }

        public bool SupportUWege
        {
            get { return m_bSupportUWege; }
            set { m_bSupportUWege = value; }
        }

        public string[] UWege
        {
            get { return m_UWege; }
            set { m_UWege = value; }
        }

        public bool SupportDWege
        {
            get { return m_bSupportDWege; }
            set { m_bSupportDWege = value; }
        }

        public string[] DWege
        {
            get { return m_DWege; }
            set { m_DWege = value; }
        }

        public string FahrstrasseStellbefehl
        {
            get { return m_FahrstrasseStellbefehl; }
            set { m_FahrstrasseStellbefehl = value; }
        }

        /// <summary>
        /// Backed by a static field, so setting it on one instance changes it for all of them.
        /// </summary>
        public EstwColor OverlayColor
        {
            get { return ms_overlayColor; }
            set { ms_overlayColor = value; }
        }

        public IEstwMonitorbild Monitorbild
        {
            get
            {
                return m_ifcEstwMonitorbild;
            }
            set
            {
                m_ifcEstwMonitorbild = value;
            }
        }

        public static event EventHandler TextBoxZugnummerChanged;

        /// <summary>
        /// Static and shared. The setter raises TextBoxZugnummerChanged on every assignment, even
        /// when the value is the same.
        /// </summary>
        public static string TextBoxZugnummer
        {
            get { return ms_textBoxZugnummer; }
            set
            {
                ms_textBoxZugnummer = value;
                if (TextBoxZugnummerChanged != null) TextBoxZugnummerChanged(null, EventArgs.Empty);
            }
        }

        public static event EventHandler CmdLineChanged;

        /// <summary>
        /// Static and shared. Every assignment raises CmdLineChanged; the InputLine setter avoids
        /// needless raises by comparing the values first.
        /// </summary>
        public static string CmdLine
        {
            get { return ms_cmdLine; }
            set
            {
                ms_cmdLine = value;
                if (CmdLineChanged != null) CmdLineChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads the newest history entry without removing it. It returns an empty string when the
        /// history is empty or no command text box is attached.
        /// </summary>
        public string LastCmdLineContent
        {
            get
            {
                string cmdLine = "";

                if (m_LastCmdLineContent.Count > 0)
                {
                    if (CmdTextBox != null)
                    {
                        cmdLine = m_LastCmdLineContent[m_LastCmdLineContent.Count - 1];
                    }
                }
                return cmdLine;
            }
        }

        public bool InputIsFromGuiDllControl
        {
            get
            {
                return m_bInputIsFromGuiDllControl;
            }
            set
            {
                m_bInputIsFromGuiDllControl = value;
            }
        }

        /// <summary>
        /// Defaults to true through the field initializer below. The InputLine setter passes it to
        /// SetEinZeileFocus as the top-level flag.
        /// </summary>
        public bool SetFocus
        {
            get
            {
                return m_bSetFocus;
            }
            set
            {
                m_bSetFocus = value;
            }
        }

        public string RegelDWeg
        {
            get
            {
                return m_RegelDWeg;
            }
            set
            {
                m_RegelDWeg = value;
            }
        }

        private bool m_bSetFocus = true;
        private string m_RegelDWeg = "D0";

        /// <summary>
        /// Goes through the InputLine setter, so the text before the change is pushed onto the
        /// history and RemoveLastInput can restore it.
        /// </summary>
        public void RemoveUWegFromInputLine()
        {
            InputLine = RemoveUmfahrwegDefinition(InputLine);
        }

        /// <summary>
        /// Strips a leading field of at most three characters that contains F, M or S, up to and
        /// including the first comma. Example: "FM,12-34" becomes "12-34". "ABC,1" and text with no
        /// comma, or a comma at index 0, are returned unchanged.
        /// </summary>
        public string RemoveFsmTrailingText(string strStellbefehl)
        {
            string strFsmTrailingText = strStellbefehl;

            if (!string.IsNullOrEmpty(strStellbefehl))
            {
                int iKommaPos = strStellbefehl.IndexOf(",");
                if (iKommaPos > 0)
                {
                    string strVorKomma = strStellbefehl.Substring(0, iKommaPos);

                    if (strVorKomma.Length <= 3)
                    {
                        if (strVorKomma.Contains("F") || strVorKomma.Contains("M") || strVorKomma.Contains("S"))
                        {
                            strFsmTrailingText = strStellbefehl.Substring(iKommaPos + 1);
                        }
                    }
                }
            }
            return strFsmTrailingText;
        }

        /// <summary>
        /// Uses the first ".", space and "-". With a dot before the space and no minus, it removes
        /// from after the dot through the space. Example: "12.5 34" has the dot at 2 and the space
        /// at 4, so Remove(3, 2) gives "12.34". The minus case works the same way, so "12-5 34"
        /// gives "12-34". Any other shape, as well as null or empty text, is returned as given.
        /// </summary>
        public string RemoveUmfahrwegDefinition(string strStellbefehl)
        {
            string strUmfahrwegDef = strStellbefehl;
            if (!string.IsNullOrEmpty(strStellbefehl))
            {
                int iPosDot = strStellbefehl.IndexOf(".");
                int iPosSpace = strStellbefehl.IndexOf(" ");
                int iPosMinus = strStellbefehl.IndexOf("-");
                if (iPosDot >= 0 && iPosSpace >= 0 && iPosDot < iPosSpace && iPosMinus < 0)
                {
                    strUmfahrwegDef = strStellbefehl.Remove(iPosDot + 1, iPosSpace - iPosDot);

                }
                else if (iPosMinus >= 0 && iPosSpace >= 0 && iPosMinus < iPosSpace && iPosDot < 0)
                {
                    strUmfahrwegDef = strStellbefehl.Remove(iPosMinus + 1, iPosSpace - iPosMinus);
                }
            }
            return strUmfahrwegDef;
        }

        /// <summary>
        /// Unlike StoreActivatedOverlay, this does not check for duplicates, so a control stored
        /// twice is deselected twice. Null is ignored.
        /// </summary>
        public void StoreSelectedObject(IUiBase control)
        {
            if (control != null)
            {
                m_SelectedObjects.Add(control);
            }
        }

        /// <summary>
        /// Each control has its selection display cleared in the way that fits its kind, two-track
        /// crossing, one-track crossing or any other control, and every one has its brush reset to
        /// Hatch. The event is raised only when something was selected.
        /// </summary>
        public void DeSelectAllControls()
        {
            int iCount = m_SelectedObjects.Count;
            if (iCount > 0)
            {
                for (int index = 0; index < iCount; index++)
                {
                    IUiBase control = m_SelectedObjects[index];
                    if (control is IBahnuebergang2Gleisig)
                    {
                        IBahnuebergang2Gleisig bue = (IBahnuebergang2Gleisig)control;
                        bue.ShowGleis1SelectState = false;
                        bue.ShowGleis2SelectState = false;
                        control.SelectStateBrush = SelectStateBrushType.Hatch;
                    }
                    else if (control is IBahnuebergang1Gleisig)
                    {
                        IBahnuebergang1Gleisig bue = (IBahnuebergang1Gleisig)control;
                        bue.ShowGleisSelectState = false;
                        control.SelectStateBrush = SelectStateBrushType.Hatch;
                    }
                    else
                    {
                        control.ShowSelectState = false;
                        control.SelectStateBrush = SelectStateBrushType.Hatch;
                    }
                }
                m_SelectedObjects.Clear();
                if (DeSelectAllControlsCalled != null) DeSelectAllControlsCalled(null, EventArgs.Empty);
            }
        }

    }
}
