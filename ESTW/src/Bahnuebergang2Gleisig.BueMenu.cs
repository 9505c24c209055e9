/*
 * Builds and handles the right-click menu of a two-track level crossing control and releases the
 * control's resources on dispose. ShowContextMenueBue fills the reused menu m_menu with entries
 * chosen by the context menu type, the pending input line, the barrier type and the four direction
 * types, then shows it and sets StateProvider.ContextMenuVisible. A click goes to
 * OnContextmenueClick, which builds a command text from the entry's Text or Tag and the data
 * provider's command strings and writes it into StateProvider.InputLine. Both the click and the
 * menu's Closed event clear the three selection highlight flags, and Closed also clears
 * ContextMenuVisible. Dispose drops the paint objects and unsubscribes from the static blink
 * event.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ESTW
{
    /// <summary>
    /// Bahnübergang 2 gleisig Steuerelement
    /// </summary>
    public sealed partial class Bahnuebergang2Gleisig : UiBase, IBahnuebergang2Gleisig
    {
        /// <summary>
        /// Rechtsklickmenü,BÜ
        /// </summary>
        /// <param name="pt">Ansageposition</param>
        public void ShowContextMenueBue(Point pt)
        {
            // Only an IBueDataprovider with a state provider gets a menu; otherwise nothing is
            // shown and ContextMenuVisible stays as it was.
            if (DataProvider is IBueDataprovider dataProv && StateProvider != null)
            {
                // m_menu is shared between openings, so old entries are removed first; without
                // this each right-click would add another set of entries.
                m_menu.Items.Clear();

                // The Closed subscription is what resets ContextMenuVisible and the highlight
                // flags when the menu goes away, whether or not an entry was clicked.
                m_menu.Closed += OnContextmenueClosed;
                ToolStripItem menue;

                // The first entry is added in every case, and its text is EstwStellbefehl directly
                // followed by Stellbefehl; OnContextmenueClick compares against this exact
                // concatenation, so both must stay built the same way.
                menue = m_menu.Items.Add(dataProv.EstwStellbefehl + dataProv.Stellbefehl, null, OnContextmenueClick);
                menue.DisplayStyle = ToolStripItemDisplayStyle.Text;
                menue.BackColor = Color.DarkGray;
                menue.ToolTipText = "Stellbefehl";

                // && binds tighter than ||, so this is true in three cases: CompleteRailwayStartpoint is
                // set without its Endpoint flag, ArrangeRailwayStartpoint is set without its Endpoint flag,
                // or the context menu type is exactly None. Any other combination hides every
                // command entry below and leaves only the first item.
                var isContextSelectable =
                    (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 &&
                    (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint ||
                    (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 &&
                    (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint ||
                    StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;

                // Crossing commands appear only when the context allows selection and nothing is
                // typed yet; with any text in InputLine the menu holds just the first entry.
                if (isContextSelectable && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    menue = m_menu.Items.Add("HaGT", null, OnContextmenueClick);
                    menue.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menue.BackColor = Color.LightGray;
                    menue.ToolTipText = "Alle BÜ zulaufenden Signale auf Halt stellen";

                    // The "-" entry gets no click handler and ends the HaGT group; the same
                    // pattern closes the following groups.
                    menue = m_menu.Items.Add("-", null, null);
                }

                // Clearance commands are offered only for crossings with full barriers
                // (Vollschranken).
                if (SchrankenTyp == SchrankenType.Vollschranken && isContextSelectable && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // UF is hidden when the crossing clears itself automatically, while UHF below
                    // is added either way.
                    if (!dataProv.AutomatischFreimelden)
                    {
                        menue = m_menu.Items.Add("UF", null, OnContextmenueClick);
                        menue.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        menue.BackColor = Color.LightGray;
                        menue.ToolTipText = "Bahnübergang mit Schrankenvollabschluss freimelden";
                    }

                    menue = m_menu.Items.Add("UHF", null, OnContextmenueClick);
                    menue.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menue.BackColor = Color.LightGray;
                    menue.ToolTipText = "Bahnübergang mit Schrankenvollabschluss hilfsfreimelden";
                    menue = m_menu.Items.Add("-", null, null);
                }

                // UDE and UDA switch permanent activation on and off and share the same conditions
                // as HaGT.
                if (isContextSelectable && string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    menue = m_menu.Items.Add("UDE", null, OnContextmenueClick);
                    menue.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menue.BackColor = Color.LightGray;
                    menue.ToolTipText = "Bahnübergang dauerhaft einschalten";

                    menue = m_menu.Items.Add("UDA", null, OnContextmenueClick);
                    menue.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menue.BackColor = Color.LightGray;
                    menue.ToolTipText = "Bahnübergang Dauereinschaltung ausschalten(löschen)";

                    menue = m_menu.Items.Add("-", null, null);
                }

                // STR is offered if at least one of the four travel directions is of type FUE.
                if ((BueType1Nach2 == BueType.FUE ||
                    BueType2Nach1 == BueType.FUE ||
                    BueType3Nach4 == BueType.FUE ||
                    BueType4Nach3 == BueType.FUE) &&
                    isContextSelectable &&
                    string.IsNullOrEmpty(StateProvider.InputLine))
                {
                    menue = m_menu.Items.Add("STR", null, OnContextmenueClick);
                    menue.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menue.BackColor = Color.LightGray;
                    menue.ToolTipText = "Störungsrücknahme";
                }

                // pt is taken in the coordinates of m_layerControl, which is the control the menu
                // is shown against.
                m_menu.Show(m_layerControl, pt);
                // The flag is set after showing and cleared again in OnContextmenueClosed.
                StateProvider.ContextMenuVisible = true;
            }
        }

        /// <summary>
        /// Anwendung derkontextmenu change command
        /// </summary>
        private void OnContextmenueClick(object? sender, EventArgs args)
        {
            // A plain cast, not a type test: it relies on the menu having been built by
            // ShowContextMenueBue, which only happens for an IBueDataprovider.
            var dataProv = (IBueDataprovider?)DataProvider;
            // A sender that is not a ToolStripDropDownItem leaves both InputLine and the highlight
            // flags unchanged.
            if (sender is ToolStripDropDownItem menue)
            {
                // Only this entry appends to InputLine, so it can follow text already typed; every
                // other branch replaces the whole line as "Command," plus the crossing address,
                // e.g. with EstwStellbefehl "E" and Stellbefehl "S", HaGT gives "HaGT,ES".
                if (menue.Text == dataProv.EstwStellbefehl + dataProv.Stellbefehl)
                    StateProvider.InputLine += dataProv.EstwStellbefehl + dataProv.Stellbefehl;
                else if (menue.Text == "HaGT")
                    StateProvider.InputLine = "HaGT," + dataProv.EstwStellbefehl + dataProv.Stellbefehl;
                else if (menue.Text == "UF")
                    StateProvider.InputLine = "UF," + dataProv.EstwStellbefehl + dataProv.Stellbefehl;
                else if (menue.Text == "UHF")
                    StateProvider.InputLine = "UHF," + dataProv.EstwStellbefehl + dataProv.Stellbefehl;
                else if (menue.Text == "UDE")
                    StateProvider.InputLine = "UDE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl;
                else if (menue.Text == "UDA")
                    StateProvider.InputLine = "UDA," + dataProv.EstwStellbefehl + dataProv.Stellbefehl;
                else if (menue.Text == "STR")
                    StateProvider.InputLine = "STR," + dataProv.EstwStellbefehl + dataProv.Stellbefehl;
                else if (menue.Text == "UE")
                {
                    // From UE on, the Tag must hold a boxed bool: true appends StellbefehlGleis1,
                    // false appends StellbefehlGleis2; a null or non-bool Tag throws here.
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "UE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "UE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "UA")
                {
                    // Same track choice by bool Tag as for UE, with the UA prefix.
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "UA," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "UA," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "UAS")
                {
                    // UAS follows the same bool-Tag rule; e.g. with Tag false the line becomes
                    // "UAS," + address + StellbefehlGleis2.
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "UAS," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "UAS," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "UAE")
                {
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "UAE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "UAE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "UHA")
                {
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "UHA," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "UHA," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "MA")
                {
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "MA," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "MA," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "GLB")
                {
                    // GLB and GLF below select the track the same way as UE.
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "GLB," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "GLB," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "GLF")
                {
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "GLF," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "GLF," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "GHU")
                {
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "GHU," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "GHU," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "THU")
                {
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "THU," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "THU," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "FAE")
                {
                    // FAE and FHAE also use a boxed bool Tag for the track.
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "FAE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "FAE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Text == "FHAE")
                {
                    if ((bool)menue.Tag!)
                        StateProvider.InputLine = "FHAE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = "FHAE," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Tag is string s && (s.StartsWith("1") || s.StartsWith("2")))
                {
                    // For any other text, a string Tag starting with "1" or "2" picks track 1 or
                    // 2, e.g. Tag "2X" on entry "Y" gives "XY," + address + StellbefehlGleis2.
                    var Gleis1 = s.StartsWith("1");
                    // Drops the leading digit; the rest of the Tag becomes the prefix in front of
                    // the entry text.
                    var sCommand = s.Substring(1);
                    if (Gleis1)
                        StateProvider.InputLine = sCommand + menue.Text + "," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis1;
                    else
                        StateProvider.InputLine = sCommand + menue.Text + "," + dataProv.EstwStellbefehl + dataProv.Stellbefehl + dataProv.StellbefehlGleis2;
                }
                else if (menue.Tag != null)
                    StateProvider.InputLine = (string)menue.Tag + menue.Text + "," + dataProv.EstwStellbefehl + dataProv.Stellbefehl;

                // Runs after every handled click, even when no branch matched, so the crossing and
                // both track highlights end with the selection.
                ShowSelectState = false;
                ShowGleis1SelectState = false;
                ShowGleis2SelectState = false;

            }
        }

        /// <summary>
        /// Anwendung der kontektmenu close command
        /// </summary>
        private void OnContextmenueClosed(object? sender, ToolStripDropDownClosedEventArgs args)
        {
            // Mirrors what ShowContextMenueBue set and what the click handler cleared, so a menu
            // closed without a choice leaves no highlight behind.
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
            ShowGleis1SelectState = false;
            ShowGleis2SelectState = false;
        }

        /// <summary>
        /// Steuerelement wird zerstört
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The m_bDisposed check makes repeated calls do nothing once the flag is set.
            if (!m_bDisposed)
            {
                // The base class is disposed first; the control's own references are dropped only
                // for an explicit dispose, not on the finalizer path.
                base.Dispose(disposing);

                if (disposing)
                {
                    // Releases the references to the four paint objects for the left and right
                    // sides of both tracks.
                    m_PaintObjectLinksGleis1 = null;
                    m_PaintObjectRechtsGleis1 = null;
                    m_PaintObjectLinksGleis2 = null;
                    m_PaintObjectRechtsGleis2 = null;

                    if (m_BlinkEventHandler != null)
                    {
                        // EventBlink is static on UiBase, so without removing the handler the
                        // event would keep this control reachable and keep calling it after
                        // disposal.
                        UiBase.EventBlink -= m_BlinkEventHandler;
                        m_BlinkEventHandler = null;
                    }
                }

            }
        }

        /// <summary>
        /// <see cref="Dispose()"/>
        /// </summary>
        public void Dispose()
        {
            // Skips both the dispose work and the finalizer suppression when the control is
            // already disposed.
            if (!m_bDisposed)
            {
                // Goes through the overridden Dispose(bool) with disposing true, so the managed
                // cleanup above runs.
                Dispose(true);

                // Dadurch wird verhindert, dass der Finalizer ausgeführt wird.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Only wires the control's MouseDown event to Bahnuebergang2Gleisig_MouseDown, between
        /// SuspendLayout and ResumeLayout(false), without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Bahnuebergang2Gleisig
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bahnuebergang2Gleisig_MouseDown);
            this.ResumeLayout(false);

        }
    }
}
