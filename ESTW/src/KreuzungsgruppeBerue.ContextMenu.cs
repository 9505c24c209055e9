/*
 * Builds and opens the right-click command menu for a crossing element. Each call clears the
 * shared m_menu and adds a dark-gray header entry whose text joins the dataprovider's command
 * parts with the given schenkel command. It then adds light-gray commands and submenus chosen from
 * five inputs: the monitor display type, the operator input line, the current context-menu type,
 * the crossing's DriveCount and CrossingSwitchtype, and its Gfm strand flags. Every leaf entry is
 * wired to OnContextmenueClick, and the Merker leaves also carry a Tag prefix. Once the menu is
 * shown on m_layerControl at pt, the state provider's ContextMenuVisible flag is raised.
 */
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
  public sealed partial class KreuzungsgruppeBerue : UiBase
  {
    /// <summary>
    /// The whole menu is rebuilt on every call, so any change in display mode, input line or
    /// context-menu type is picked up the next time it opens. If DataProvider does not implement
    /// IKreuzungsDataprovider, or StateProvider is null, the method builds and shows nothing. In
    /// that case only m_strSchenkelStellbefehl changes, and ContextMenuVisible keeps its old value.
    /// </summary>
    public void ShowContextMenue(Point pt, string schenkelstellbefehl)
    {
      // The command string is stored before the type and null checks, so the field is updated even
      // on calls that end without showing a menu.
      m_strSchenkelStellbefehl = schenkelstellbefehl;
      // The pattern match both tests the interface and gives typed access to IsStrecke, IsAzGfm,
      // IsEstwSimulation and the command-text properties used below. StateProvider is checked here
      // because every later branch reads it.
      if (DataProvider is IKreuzungsDataprovider provider && StateProvider != null)
      {
        IKreuzungsDataprovider dataprovider = provider;
        // m_menu is one shared menu object, reused by every call. Clearing it first keeps entries
        // from an earlier opening from piling up beneath the new ones.
        m_menu.Items.Clear();
        // The close handler is attached before the menu is shown, so it is in place when this
        // opening of the menu ends.
        m_menu.Closed += OnContextmenueClosed;
        // The header entry's text is the plain concatenation EstwStellbefehl + Stellbefehl +
        // schenkelstellbefehl. Like the command entries, it is wired to OnContextmenueClick, so a
        // click on the header reaches the same handler.
        ToolStripItem menuitemStb = m_menu.Items.Add(dataprovider.EstwStellbefehl + dataprovider.Stellbefehl + schenkelstellbefehl, null,
                                                     OnContextmenueClick);
        menuitemStb.DisplayStyle = ToolStripItemDisplayStyle.Text;
        // Dark gray sets the header apart from the command entries, which all use light gray.
        menuitemStb.BackColor = Color.DarkGray;
        menuitemStb.ToolTipText = "Stellbefehl";
        ToolStripItem menuitem;

        // stellbAllowed is true in two cases. The first is when no CompleteRailwayEndpoint bit is set, every
        // CompleteRailwayStartpoint bit is set, and either the ArrangeRailwayEndpoint bit is set or not
        // all ArrangeRailwayStartpoint bits are set. The second is when the context menu type
        // is exactly None. Every operating command below requires it, so only the header and the
        // display-mode MA entry appear without it.
        bool stellbAllowed =
          (!(((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) != 0 ||
              (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) != ContextMenuTypes.CompleteRailwayStartpoint) &&
             ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) != 0 ||
              (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) !=
              ContextMenuTypes.ArrangeRailwayStartpoint)) || StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None);

        // In magnify mode the only command entry is MA, and it is added without checking
        // stellbAllowed or the input line. MonitorBildType holds one value at a time, so this
        // top-level MA and the MA inside the Merker submenu never appear in the same menu.
        if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.MagnifyDisplay)
        {
          // The cast only works if m_menu's item collection creates a ToolStripMenuItem for Add;
          // any other item type would throw InvalidCastException here.
          ToolStripMenuItem menuGleis = (ToolStripMenuItem)m_menu.Items.Add("MA", null, OnContextmenueClick);
          menuGleis.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuGleis.BackColor = Color.LightGray;
          menuGleis.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
        }

        // Drive commands appear only in RangeOverview mode, when switching is allowed, when the input
        // line is empty and when at least one drive exists. A crossing with DriveCount 0 gets none
        // of them.
        if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && stellbAllowed &&
            string.IsNullOrEmpty(StateProvider.InputLine) && DriveCount > 0)
        {
          // Drive-selection entries appear only when more than one drive exists. Example:
          // DriveCount 2 on a DKW gives AB, CD and then WU. DriveCount 2 on any other switch type
          // gives A, B and then WU. DriveCount 1 gives WU, WX and WC with no selection entries.
          if (DriveCount != 1)
          {
            // Only the DKW switch type gets the paired labels AB and CD. Every other value of
            // CrossingSwitchtype falls through to the single labels A and B.
            if (CrossingSwitchtype == KreuzungsweichenTyp.DKW)
            {
              menuitem = m_menu.Items.Add("AB", null, OnContextmenueClick);
              menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
              menuitem.BackColor = Color.LightGray;
              menuitem.ToolTipText = "Antrieb AB auswählen";

              menuitem = m_menu.Items.Add("CD", null, OnContextmenueClick);
              menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
              menuitem.BackColor = Color.LightGray;
              menuitem.ToolTipText = "Antrieb CD auswählen";
            }
            else
            {
              menuitem = m_menu.Items.Add("A", null, OnContextmenueClick);
              menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
              menuitem.BackColor = Color.LightGray;
              menuitem.ToolTipText = "Antrieb A auswählen";

              menuitem = m_menu.Items.Add("B", null, OnContextmenueClick);
              menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
              menuitem.BackColor = Color.LightGray;
              menuitem.ToolTipText = "Antrieb B auswählen";
            }
          }

          // WU is added whenever this block runs, so every crossing with at least one drive gets
          // the toggle command, whatever its drive count.
          menuitem = m_menu.Items.Add("WU", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          menuitem.ToolTipText = "Kreuzung umstellen";

          // WX and WC name a target position directly. They are offered only for a single drive,
          // where no drive has to be picked first.
          if (DriveCount == 1)
          {
            menuitem = m_menu.Items.Add("WX", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kreuzung nach gerade Durchfahrt umstellen";

            menuitem = m_menu.Items.Add("WC", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kreuzung nach Bogenstellung umstellen";
          }
        }

        // FPÜ has the same guard as the drive block except for DriveCount, so crossings without a
        // drive still get the bypass commands.
        if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && stellbAllowed &&
            string.IsNullOrEmpty(StateProvider.InputLine))
        {
          // Parent entries are added with the text-only overload, which attaches no click handler.
          // Clicking FPÜ only opens its drop-down, and the commands are the three leaves below it.
          ToolStripMenuItem menuFpu = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
          menuFpu.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuFpu.BackColor = Color.LightGray;
          menuFpu.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

          menuitem = menuFpu.DropDownItems.Add("GHU", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          menuitem.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

          menuitem = menuFpu.DropDownItems.Add("THU", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          menuitem.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

          menuitem = menuFpu.DropDownItems.Add("FHU", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          menuitem.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";
        }

        // Merker has exactly the same guard as FPÜ. It is a separate block, and blocks append in
        // source order, so Merker always follows FPÜ in the menu.
        if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && stellbAllowed &&
            string.IsNullOrEmpty(StateProvider.InputLine))
        {
          ToolStripMenuItem menuMerker = (ToolStripMenuItem)m_menu.Items.Add("Merker");
          menuMerker.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuMerker.BackColor = Color.LightGray;
          menuMerker.ToolTipText = "Merker Untermenü";

          // This MA leaf is the RangeOverview counterpart of the top-level MA that magnify mode
          // adds directly to the menu.
          menuitem = menuMerker.DropDownItems.Add("MA", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          menuitem.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";

          // ME, enter a note, and ML, delete a note, below offer matching lists with identical
          // texts and tooltips. A change to one list should be mirrored in the other.
          ToolStripMenuItem menuMe = (ToolStripMenuItem)menuMerker.DropDownItems.Add("ME");
          menuMe.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuMe.BackColor = Color.LightGray;
          menuMe.ToolTipText = "Merkhinweis eingeben";
          // The IsStrecke variant has 13 entries: RP, KL, X, LF, NLF, BGL, BUE, ARB, LUE, *, OB, !
          // and BEF. The other variant has 10: it swaps RP for AP and leaves out LF, NLF and LUE.
          if (dataprovider.IsStrecke)
          {
            menuitem = menuMe.DropDownItems.Add("RP", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Räumungsprüfung";
            // Entries under ME and ML share the same text, so the Tag prefix is the only field
            // that tells an enter entry from a delete entry with the same label.
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("KL", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kleinwagen";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("X", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "gesperrt";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("LF", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Linksfahren auf dem Gegengleis";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("NLF", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Nicht links auf dem Gegengleis fahren";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("BGL", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Baugleis";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("BUE", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Bahnübergang";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("ARB", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Arbeitsstelle";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("LUE", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Lademaßüberschreitung";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("*", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Merktext";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("OB", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Oberleitung abgeschaltet";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("!", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Betriebliche Bedingung";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("BEF", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Befehl erforderlich";
            menuitem.Tag = "ME,";
          }
          else
          {
            // Non-Strecke elements get AP instead of RP as the first check entry. From KL onward,
            // the remaining entries follow the same order as in the Strecke list.
            menuitem = menuMe.DropDownItems.Add("AP", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Abschnittsprüfung";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("KL", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kleinwagen";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("X", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "gesperrt";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("BGL", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Baugleis";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("BUE", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Bahnübergang";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("ARB", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Arbeitsstelle";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("*", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Merktext";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("OB", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Oberleitung abgeschaltet";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("!", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Betriebliche Bedingung";
            menuitem.Tag = "ME,";

            menuitem = menuMe.DropDownItems.Add("BEF", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Befehl erforderlich";
            menuitem.Tag = "ME,";
          }

          // ML repeats the ME structure under its own parent and uses the same IsStrecke choice.
          // Only the Tag prefix changes, from "ME," to "ML,".
          ToolStripMenuItem menuMl = (ToolStripMenuItem)menuMerker.DropDownItems.Add("ML");
          menuMl.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuMl.BackColor = Color.LightGray;
          menuMl.ToolTipText = "Merkhinweis löschen";
          // IsStrecke is read again here rather than cached. Both lists use the same property read
          // twice, so ME and ML get the same variant unless the value changes between the two
          // reads.
          if (dataprovider.IsStrecke)
          {
            menuitem = menuMl.DropDownItems.Add("RP", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Räumungsprüfung";
            // The "ML," Tag marks every leaf in this submenu as a delete of the named note. Their
            // labels and tooltips match the ME leaves exactly.
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("KL", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kleinwagen";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("X", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "gesperrt";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("LF", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Linksfahren auf dem Gegengleis";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("NLF", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Nicht links auf dem Gegengleis fahren";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("BGL", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Baugleis";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("BUE", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Bahnübergang";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("ARB", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Arbeitsstelle";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("LUE", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Lademaßüberschreitung";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("*", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Merktext";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("OB", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Oberleitung abgeschaltet";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("!", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Betriebliche Bedingung";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("BEF", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Befehl erforderlich";
            menuitem.Tag = "ML,";
          }
          else
          {
            // As in the ME submenu, the non-Strecke delete list starts with AP and has 10 entries.
            menuitem = menuMl.DropDownItems.Add("AP", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Abschnittsprüfung";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("KL", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kleinwagen";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("X", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "gesperrt";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("BGL", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Baugleis";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("BUE", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Bahnübergang";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("ARB", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Arbeitsstelle";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("*", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Merktext";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("OB", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Oberleitung abgeschaltet";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("!", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Betriebliche Bedingung";
            menuitem.Tag = "ML,";

            menuitem = menuMl.DropDownItems.Add("BEF", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Befehl erforderlich";
            menuitem.Tag = "ML,";
          }
        }

        // The axle counter reset is offered only in RangeOverview mode for AzGfm elements that support
        // at least one Gfm strand.
        if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview &&
            dataprovider.IsAzGfm && (SupportGfmStrang1 || SupportGfmStrang2 || SupportGfmStrang3 || SupportGfmStrang4) && stellbAllowed &&
            string.IsNullOrEmpty(StateProvider.InputLine))
        {
          // AZG is a single top-level entry with no submenu. It is added after Merker and before
          // the simulation entries.
          menuitem = m_menu.Items.Add("AZG", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          menuitem.ToolTipText = "Achszähleinrichtung in Grundstellung bringen (= freimelden)";
        }

        // The simulation occupancy commands are not restricted to RangeOverview mode, so they can also
        // appear in display mode when switching is allowed and the input line is empty.
        if (dataprovider.IsEstwSimulation && (SupportGfmStrang1 || SupportGfmStrang2 || SupportGfmStrang3 || SupportGfmStrang4) && stellbAllowed &&
            string.IsNullOrEmpty(StateProvider.InputLine))
        {
          // GLB and GLF are always added as a pair. The drive count changes only their tooltips,
          // never their text.
          menuitem = m_menu.Items.Add("GLB", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          // DriveCount 0 means a crossing without drives, so the tooltip names a Kreuzung. With
          // one or more drives it names a Kreuzungsweiche.
          if (DriveCount == 0)
          {
            menuitem.ToolTipText = "Kreuzung besetzt melden (nur bei Simulation)";
          }
          else
          {
            menuitem.ToolTipText = "Kreuzungsweiche besetzt melden (nur bei Simulation)";
          }

          menuitem = m_menu.Items.Add("GLF", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          // The same DriveCount test as for GLB keeps the two tooltips naming the same kind of
          // element.
          if (DriveCount == 0)
          {
            menuitem.ToolTipText = "Kreuzung frei melden (nur bei Simulation)";
          }
          else
          {
            menuitem.ToolTipText = "Kreuzungsweiche frei melden (nur bei Simulation)";
          }
        }

        // Andere is the last group, so its entries always come after the simulation commands in
        // the menu.
        ToolStripMenuItem menuItem1 = null;
        // Andere has the same guard as FPÜ and Merker, so it appears in every RangeOverview menu
        // that offers switching commands.
        if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && stellbAllowed &&
            string.IsNullOrEmpty(StateProvider.InputLine))
        {
          if (menuItem1 == null)
          {
            menuItem1 = (ToolStripMenuItem)m_menu.Items.Add("Andere");
            menuItem1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuItem1.BackColor = Color.LightGray;
            menuItem1.ToolTipText = "Andere Befehle";
          }

          // The lock, unlock, auxiliary-switch and trailed-switch commands need a drive to act on.
          // With DriveCount 0, Andere holds only FAE and FHAE.
          if (DriveCount > 0)
          {
            menuitem = menuItem1.DropDownItems.Add("WUS", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kreuzung gegen Umstellen sperren";

            menuitem = menuItem1.DropDownItems.Add("WUE", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Gegen Umstellen gesperrte Kreuzung entsperren";

            menuitem = menuItem1.DropDownItems.Add("WHU", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kreuzung hilfsweise umstellen";

            menuitem = menuItem1.DropDownItems.Add("AWU", null, OnContextmenueClick);
            menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuitem.BackColor = Color.LightGray;
            menuitem.ToolTipText = "Kreuzung mit Auffahrmeldung umstellen";
          }

          // FAE and FHAE are added whatever the drive count, so Andere is never an empty submenu
          // once it exists.
          menuitem = menuItem1.DropDownItems.Add("FAE", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          menuitem.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

          menuitem = menuItem1.DropDownItems.Add("FHAE", null, OnContextmenueClick);
          menuitem.DisplayStyle = ToolStripItemDisplayStyle.Text;
          menuitem.BackColor = Color.LightGray;
          menuitem.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
        }

        // Show takes a point in m_layerControl's client coordinates, so pt must be relative to
        // that control, not to the screen.
        m_menu.Show(m_layerControl, pt);
        // ContextMenuStrip.Show does not block, so this flag is raised while the menu is still
        // open.
        StateProvider.ContextMenuVisible = true;
      }
    }
  }
}
