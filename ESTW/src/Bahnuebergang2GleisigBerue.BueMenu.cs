/*
 * Builds and handles the right-click menu of a two-track level crossing element, and releases its
 * resources. ShowContextMenueBue fills m_menu with the element's own command. It then adds further
 * operating commands depending on the current context menu type, an empty input line, the barrier
 * type, the monitor picture and the direction types. Finally it shows the menu and marks it
 * visible on StateProvider. A click goes to OnContextmenueClick, which turns the item text (and
 * for track items its Tag) into a command string in StateProvider.InputLine. OnContextmenueClosed
 * resets the visibility flag and the selection highlights, and the Dispose methods detach the
 * element from the shared blink event.
 */
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ESTW {
    /// <summary>
    /// Klasse für die grafische Darstellung und Steuerung eines zweigleisigen Bahnübergang B (BÜ-Berü)
    /// </summary>    
    public sealed partial class Bahnuebergang2GleisigBerue : UiBase, IBahnuebergang2Gleisig {

        #region Methoden

        #region ContextMenue
        /// <summary>
        /// Does nothing unless DataProvider implements IBueDataprovider and StateProvider is set.
        /// pt is the position, in m_layerControl coordinates, where the menu opens.
        /// </summary>
        public void ShowContextMenueBue(Point pt) {
            if ((DataProvider is IBueDataprovider) && (StateProvider != null)) {
                IBueDataprovider AktBue = (IBueDataprovider)DataProvider;

                // Clearing keeps the reused menu from collecting entries from earlier openings.
                m_menu.Items.Clear();
                // The Closed handler clears ContextMenuVisible and the highlights whenever the
                // menu disappears, whether or not an item was clicked.
                m_menu.Closed += OnContextmenueClosed;

                // The first item's text is the full element command, EstwStellbefehl followed by
                // Stellbefehl. OnContextmenueClick recognises it by comparing against the same
                // concatenation, so both must be built the same way. It is added in every case and
                // has a darker background than the commands below it.
                ToolStripItem it = m_menu.Items.Add(AktBue.EstwStellbefehl + AktBue.Stellbefehl, null, OnContextmenueClick);
                it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                it.BackColor = Color.DarkGray;
                it.ToolTipText = "Stellbefehl";

                // Menu commands are offered when the menu type has CompleteRailwayStartpoint without CompleteRailwayEndpoint, or
                // ArrangeRailwayStartpoint without ArrangeRailwayEndpoint, or is exactly None. All other flag combinations
                // show only the plain element command.
                bool bMenue = (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
                            && ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) != ContextMenuTypes.CompleteRailwayEndpoint))
                            || (((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
                            && ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) != ContextMenuTypes.ArrangeRailwayEndpoint))
                            || StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

                // HaGT and the later commands appear only when bMenue holds and nothing has been
                // typed yet, because clicking them overwrites the whole input line.
                if (bMenue && string.IsNullOrEmpty(StateProvider.InputLine)) {
                    it = m_menu.Items.Add("HaGT", null, OnContextmenueClick);
                    it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    it.BackColor = Color.LightGray;
                    it.ToolTipText = "Alle BÜ zulaufenden Signale auf Halt stellen";

                    // The "-" entry gets no click handler, so it never reaches
                    // OnContextmenueClick.
                    it = m_menu.Items.Add("-", null, null);
                }

                // UF and UHF require full barriers (Vollschranken). For any other barrier type
                // this whole block is skipped.
                if ((SchrankenTyp == SchrankenType.Vollschranken) && bMenue && string.IsNullOrEmpty(StateProvider.InputLine)) {

                    // Manual clearing UF is hidden when the crossing is cleared automatically
                    // (AutomatischFreimelden).
                    if (!AktBue.AutomatischFreimelden) {
                        it = m_menu.Items.Add("UF", null, OnContextmenueClick);
                        it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        it.BackColor = Color.LightGray;
                        it.ToolTipText = "Bahnübergang mit Schrankenvollabschluss freimelden";
                    }


                    // Auxiliary clearing (UHF) is offered only on the RangeOverview monitor picture.
                    if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                     {
                        it = m_menu.Items.Add("UHF", null, OnContextmenueClick);
                        it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        it.BackColor = Color.LightGray;
                        it.ToolTipText = "Bahnübergang mit Schrankenvollabschluss hilfsfreimelden";
                        // This separator follows only UHF, so when UF is added alone no separator
                        // comes after it.
                        it = m_menu.Items.Add("-", null, null);
                    }
                }


                if (bMenue && string.IsNullOrEmpty(StateProvider.InputLine)) {
                    it = m_menu.Items.Add("UDE", null, OnContextmenueClick);
                    it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    it.BackColor = Color.LightGray;
                    it.ToolTipText = "Bahnübergang dauerhaft einschalten";

                    it = m_menu.Items.Add("UDA", null, OnContextmenueClick);
                    it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    it.BackColor = Color.LightGray;
                    it.ToolTipText = "Bahnübergang Dauereinschaltung ausschalten(löschen)";

                    it = m_menu.Items.Add("-", null, null);
                }


                // Fault reset is offered only if at least one of the four directions is of type
                // FUE, and only on the RangeOverview picture.
                if (((BueType1Nach2 == BueType.FUE) || (BueType2Nach1 == BueType.FUE) || (BueType3Nach4 == BueType.FUE) || (BueType4Nach3 == BueType.FUE))
                && (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                && bMenue && string.IsNullOrEmpty(StateProvider.InputLine)) {
                    it = m_menu.Items.Add("STR", null, OnContextmenueClick);
                    it.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    it.BackColor = Color.LightGray;
                    it.ToolTipText = "Störungsrücknahme";
                }


                // The menu opens at pt relative to m_layerControl. ContextMenuVisible is set only
                // after Show and stays true until OnContextmenueClosed clears it.
                m_menu.Show(m_layerControl, pt);
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// The unchecked cast matches ShowContextMenueBue, which builds the menu only when
        /// DataProvider is an IBueDataprovider.
        /// </summary>
        private void OnContextmenueClick(object sender, EventArgs args) {
            IBueDataprovider AktBue = (IBueDataprovider)DataProvider;

            // Only ToolStripDropDownItem senders are handled. Any other sender leaves InputLine
            // and the highlights untouched.
            if (sender is ToolStripDropDownItem) {
                ToolStripDropDownItem it = (ToolStripDropDownItem)sender;

                //switch Funktion
                if (it.Text == (AktBue.EstwStellbefehl + AktBue.Stellbefehl)) {
                    // The plain element command is appended with +=, so it extends text already
                    // typed, while every other branch overwrites InputLine. For example, InputLine
                    // "X" with EstwStellbefehl "A" and Stellbefehl "12" becomes "XA12".
                    StateProvider.InputLine += AktBue.EstwStellbefehl + AktBue.Stellbefehl;

                } else if (it.Text == "HaGT") {
                    // Operating commands replace the line with "code,element". With
                    // EstwStellbefehl "A" and Stellbefehl "12", HaGT gives "HaGT,A12".
                    StateProvider.InputLine = "HaGT," + AktBue.EstwStellbefehl + AktBue.Stellbefehl;

                } else if (it.Text == "UF") {
                    StateProvider.InputLine = "UF," + AktBue.EstwStellbefehl + AktBue.Stellbefehl;

                } else if (it.Text == "UHF") {
                    StateProvider.InputLine = "UHF," + AktBue.EstwStellbefehl + AktBue.Stellbefehl;

                } else if (it.Text == "UDE") {
                    StateProvider.InputLine = "UDE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl;

                } else if (it.Text == "UDA") {
                    StateProvider.InputLine = "UDA," + AktBue.EstwStellbefehl + AktBue.Stellbefehl;

                } else if (it.Text == "STR") {
                    StateProvider.InputLine = "STR," + AktBue.EstwStellbefehl + AktBue.Stellbefehl;

                } else if (it.Text == "UE") {
                    // For the track codes from UE to FHAE, the Tag must hold a boxed bool: true
                    // appends StellbefehlGleis1 and false appends StellbefehlGleis2. A null or
                    // non-bool Tag makes this cast throw.
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "UE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "UE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "UA") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "UA," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "UA," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "UAS") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "UAS," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "UAS," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "UAE") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "UAE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "UAE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "UHA") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "UHA," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "UHA," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "MA") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "MA," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "MA," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "GLB") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "GLB," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "GLB," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "GLF") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "GLF," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "GLF," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "GHU") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "GHU," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "GHU," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "THU") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "THU," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "THU," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "FAE") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "FAE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "FAE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Text == "FHAE") {
                    if ((bool)it.Tag) {//links
                        StateProvider.InputLine = "FHAE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = "FHAE," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }


                } else if (it.Tag is string && (((string)it.Tag).StartsWith("1") || (((string)it.Tag).StartsWith("2")))) {
                    // Reached only when the text matches none of the fixed codes above and the Tag
                    // is a string starting with "1" or "2". The first character picks the track,
                    // and the rest of the Tag is placed before the item text. Example: Tag "2P"
                    // and Text "Q" give "PQ," plus EstwStellbefehl, Stellbefehl and
                    // StellbefehlGleis2.
                    bool links = ((string)it.Tag).StartsWith("1");//links oder rechts anhand vom Tag bestimmen
                    string tag = ((string)it.Tag).Substring(1);//Tag entsprechend 1(links) oder 2(rechts) kürzen

                    if (links) {
                        StateProvider.InputLine = tag + it.Text + "," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis1;
                    } else {
                        StateProvider.InputLine = tag + it.Text + "," + AktBue.EstwStellbefehl + AktBue.Stellbefehl + AktBue.StellbefehlGleis2;
                    }

                } else if (it.Tag != null) {
                    // Any other non-null Tag is cast to string and used as a prefix with no track
                    // suffix. An item with a null Tag and an unknown text leaves InputLine
                    // unchanged.
                    StateProvider.InputLine = (string)it.Tag + it.Text + "," + AktBue.EstwStellbefehl + AktBue.Stellbefehl;
                }


                // The highlights of the crossing and of both tracks are cleared after every
                // handled click, whether or not a command was produced.
                ShowSelectState = false;
                ShowGleis1SelectState = false;
                ShowGleis2SelectState = false;
            }
        }

        /// <summary>
        /// Runs whenever the menu closes, including a dismissal without a click, so
        /// ContextMenuVisible never stays true after the menu is gone.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args) {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
            ShowGleis1SelectState = false;
            ShowGleis2SelectState = false;
        }
        #endregion

        #endregion


        protected override void Dispose(bool disposing) {
            // When m_bDisposed is already set, the whole cleanup is skipped.
            if (!m_bDisposed) {

                // Base cleanup runs first on both the disposing and the finalizer path. The
                // managed cleanup below runs only when disposing is true.
                base.Dispose(disposing);
                if (disposing) //general
                {
                    // Dropping the four paint objects, left and right for each track, lets them be
                    // collected even while the control itself is still referenced.
                    m_PaintObjectLinksGleis1 = null;
                    m_PaintObjectRechtsGleis1 = null;
                    m_PaintObjectLinksGleis2 = null;
                    m_PaintObjectRechtsGleis2 = null;

                    // UiBase.EventBlink is static, so its handler list would keep this element
                    // reachable and keep calling it after disposal. Nulling the field also makes a
                    // second pass skip this step.
                    if (m_BlinkEventHandler != null) {
                        UiBase.EventBlink -= m_BlinkEventHandler;
                        m_BlinkEventHandler = null;
                    }
                }
            }
        }

        #region Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // Bahnuebergang2Gleisig
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bahnuebergang2Gleisig_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        public new void Dispose() {
            // The new modifier hides the inherited Dispose, so this version runs only when called
            // through a Bahnuebergang2GleisigBerue reference. After Dispose(true) has done the
            // cleanup, SuppressFinalize stops the finalizer from running it again.
            if (!m_bDisposed) {

                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
