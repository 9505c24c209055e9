/*
 * Builds and shows the right-click command menu for a crossing element. Its entries depend on the
 * state provider's current context menu mode and pending input line, the element's drive count and
 * crossing type, the four strand support flags, and flags read from the crossing data provider.
 * ShowContextMenue is the single entry point: it records the command suffix, checks that a
 * crossing data provider and a state provider are present, empties the shared m_menu, then adds a
 * dark header entry followed by six separately guarded groups. Every selectable leaf entry is
 * wired to OnContextmenueClick, and closing is wired to OnContextmenueClosed. At the end the menu
 * is shown at the given point on m_layerControl and the state provider is told that a context menu
 * is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESTWStellwerk = ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    public sealed partial class Kreuzungsgruppe : UiBase
    {
        /// <summary>
        /// Rebuilds m_menu from scratch and shows it at pt, with schenkelstellbefehl appended to
        /// the header text. When the data provider is not a crossing provider or StateProvider is
        /// null, the method only stores the suffix and shows nothing.
        /// </summary>
        public void ShowContextMenue(Point pt, string schenkelstellbefehl)
        {
            // Stored before the guard below, so the field holds the latest suffix even on calls
            // that end without showing a menu.
            m_strSchenkelStellbefehl = schenkelstellbefehl;
            // The is-test is false for a null DataProvider, so a missing provider and a provider
            // of another kind both skip the whole menu, including the header.
            if (DataProvider is ESTWStellwerk.IKreuzungsDataprovider &&
                StateProvider != null)
            {
                // This cast cannot fail because the type was checked just above. prov supplies the
                // header text and the IsStrecke, IsAzGfm and IsEstwSimulation flags used by later
                // groups.
                ESTWStellwerk.IKreuzungsDataprovider prov = (ESTWStellwerk.IKreuzungsDataprovider) DataProvider;

                // m_menu is reused between calls, so its old entries are removed first; without
                // this, each call would append another copy of every group to the previous menu.
                m_menu.Items.Clear();

                //ContextmenueClosed is called on closing the contextmenu with no event set (by ESC and by selecting the contextmenu item)
                m_menu.Closed += OnContextmenueClosed;

                // The header entry is added whenever the guard passed, so the shown menu has at
                // least this one entry even when every group below is hidden. Its text joins the
                // two provider command strings and the suffix; string concatenation treats a null
                // part as empty, so a null suffix leaves just the provider strings. Because one
                // handler serves every entry, only text and, for the ME and ML leaves, Tag differ
                // between the entries it receives.
                ToolStripItem tsi = m_menu.Items.Add(prov.EstwStellbefehl + prov.Stellbefehl + schenkelstellbefehl,
                                                     null, OnContextmenueClick);
                // DarkGray sets the header apart from the LightGray used for every other entry in
                // the menu and its submenus.
                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tsi.BackColor = Color.DarkGray;
                tsi.ToolTipText = "Stellbefehl";

                // je is reused for every submenu leaf in the FPÜ, Merker and Andere groups and is
                // overwritten by each Add. The top-level order of the finished menu is: header,
                // drive entries, FPÜ, Merker, AZG, GLB and GLF, Andere; a hidden group leaves no
                // gap.
                ToolStripItem je;

                {
                    // A group is offered in three cases. The first is when the CompleteRailwayEndpoint flag
                    // is clear and every CompleteRailwayStartpoint bit is set. The second is when the
                    // ArrangeRailwayEndpoint flag is clear and every ArrangeRailwayStartpoint
                    // bit is set. The third is when no mode flag is set at all. The same test is
                    // repeated before each group below, and each repetition queries the current
                    // mode again.
                    bool bIsActive = ((StateProvider.GetCurrentContextMenuType() &
                                       ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 0
                                      && (StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                                      ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                                     || ((StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                                         && (StateProvider.GetCurrentContextMenuType() &
                                             ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                                         ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                                     || StateProvider.GetCurrentContextMenuType() == 0;

                    // A null or empty InputLine counts as no pending input; any text there hides
                    // this group whatever the mode is.
                    bool bOk = string.IsNullOrEmpty(StateProvider.InputLine);
                    // Both conditions must hold; here they are tested as two flags, while the
                    // later groups fold them into one, with the same effect.
                    if (bOk && bIsActive)
                    {
                        // A DriveCount of zero or below skips the whole drive block, so a plain
                        // crossing gets no drive entries at the top level.
                        if (DriveCount > 0) //Kreuzungsweiche
                        {
                            

                            // Any positive count other than 1, that is 2 or more, gets drive
                            // selection entries before WU. Example: DriveCount 2 with DKW gives
                            // AB, CD, WU; DriveCount 2 with any other type gives A, B, WU.
                            if (DriveCount != 1) //Double Kreuzung
                            {
                                // Only the DKW type pairs the drives as AB and CD; every other
                                // crossing switch type lists A and B instead.
                                if (CrossingSwitchtype == ESTWStellwerk.KreuzungsweichenTyp.DKW)
                                {
                                    // AB and CD each get the click handler and a tooltip naming
                                    // the drive pair, and are placed before WU.
                                    tsi = m_menu.Items.Add("AB", null, OnContextmenueClick);
                                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                    tsi.BackColor = Color.LightGray;
                                    tsi.ToolTipText = "Antrieb AB auswählen";
                                    tsi = m_menu.Items.Add("CD", null, OnContextmenueClick);
                                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                    tsi.BackColor = Color.LightGray;
                                    tsi.ToolTipText = "Antrieb CD auswählen";
                                }
                                else
                                {
                                    // A and B share the layout of AB and CD and differ only in
                                    // text and tooltip.
                                    tsi = m_menu.Items.Add("A", null, OnContextmenueClick);
                                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                    tsi.BackColor = Color.LightGray;
                                    tsi.ToolTipText = "Antrieb A auswählen";
                                    tsi = m_menu.Items.Add("B", null, OnContextmenueClick);
                                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                    tsi.BackColor = Color.LightGray;
                                    tsi.ToolTipText = "Antrieb B auswählen";
                                }

                            }

                            // WU is added for every positive DriveCount, after any drive selection
                            // entries.
                            tsi = m_menu.Items.Add("WU", null, OnContextmenueClick);
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            tsi.BackColor = Color.LightGray;
                            tsi.ToolTipText = "Kreuzung umstellen";

                            // WX and WC appear only for a single drive. DriveCount 1 therefore
                            // gives WU, WX, WC and no drive selection entries.
                            if (DriveCount == 1)
                            {
                                // WX is the first of the two single-drive entries; its tooltip
                                // names the straight-through position.
                                tsi = m_menu.Items.Add("WX", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = Color.LightGray;
                                tsi.ToolTipText = "Kreuzung nach gerade Durchfahrt umstellen";

                                // WC follows WX; its tooltip names the curved position.
                                tsi = m_menu.Items.Add("WC", null, OnContextmenueClick);
                                tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                                tsi.BackColor = Color.LightGray;
                                tsi.ToolTipText = "Kreuzung nach Bogenstellung umstellen";
                            }
                        }
                    }
                }


                // smi holds the Andere parent entry and is first assigned in the last group.
                ToolStripMenuItem smi;
                {
                    // This is the same mode test as in the first group, evaluated again from the
                    // provider. A mode of 0 passes through its last clause, so with an empty input
                    // line every group whose own conditions hold is shown.
                    bool bIsActive = ((StateProvider.GetCurrentContextMenuType() &
                                       ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 0
                                      && (StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                                      ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                                     || ((StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                                         && (StateProvider.GetCurrentContextMenuType() &
                                             ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                                         ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                                     || StateProvider.GetCurrentContextMenuType() == 0;
                    // Here the input line check and the mode test are combined into one flag.
                    bool bOk = string.IsNullOrEmpty(StateProvider.InputLine) && bIsActive;
                    if (bOk)
                    {
                        // The cast relies on Items.Add with text alone returning a
                        // ToolStripMenuItem for this menu. The parent gets no click handler; only
                        // the leaf entries added below reach OnContextmenueClick.
                        ToolStripMenuItem cmi = (ToolStripMenuItem) m_menu.Items.Add("FPÜ");
                        cmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        cmi.BackColor = Color.LightGray;
                        cmi.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                        // The three FPÜ leaves are added without further conditions once the group
                        // is shown, in the order GHU, THU, FHU.
                        je = cmi.DropDownItems.Add("GHU", null, OnContextmenueClick);
                        je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        je.BackColor = Color.LightGray;
                        je.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";

                        je = cmi.DropDownItems.Add("THU", null, OnContextmenueClick);
                        je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        je.BackColor = Color.LightGray;
                        je.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";

                        je = cmi.DropDownItems.Add("FHU", null, OnContextmenueClick);
                        je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        je.BackColor = Color.LightGray;
                        je.ToolTipText = "gestörte Flankenschutz Einrichtung hilfsweise umgehen";

                    }
                }
                {
                    // Repetition of the mode test for the Merker group. Each clause calls
                    // GetCurrentContextMenuType again, so the test uses the provider's value at
                    // this point, not a value captured earlier.
                    bool bIsActive = ((StateProvider.GetCurrentContextMenuType() &
                                       ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 0
                                      && (StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                                      ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                                     || ((StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                                         && (StateProvider.GetCurrentContextMenuType() &
                                             ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                                         ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                                     || StateProvider.GetCurrentContextMenuType() == 0;

                    // The Merker group uses the same gate as FPÜ and has no element-specific
                    // condition at this level.
                    bool bOk = string.IsNullOrEmpty(StateProvider.InputLine) && bIsActive;
                    if (bOk)
                    {
                        // Merker opens a submenu that holds MA directly, plus the two nested
                        // submenus ME and ML.
                        ToolStripMenuItem cmi = (ToolStripMenuItem) m_menu.Items.Add("Merker");
                        cmi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        cmi.BackColor = Color.LightGray;
                        cmi.ToolTipText = "Merker Untermenü";

                        // MA is the only leaf directly under Merker, and unlike the ME and ML
                        // leaves it carries no Tag.
                        je = cmi.DropDownItems.Add("MA", null, OnContextmenueClick);
                        je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        je.BackColor = Color.LightGray;
                        je.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";

                        // ME, like its parent, has no click handler and only holds the note
                        // entries below; the same cast reasoning applies to DropDownItems.Add.
                        ToolStripMenuItem cmiggf =
                            (ToolStripMenuItem) cmi.DropDownItems.Add("ME");
                        cmiggf.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        cmiggf.BackColor = Color.LightGray;
                        cmiggf.ToolTipText = "Merkhinweis eingeben";

                        //Strecke
                        if (prov.IsStrecke)
                        {
                            // Line (Strecke) list of thirteen entries: RP, KL, X, LF, NLF, BGL,
                            // BUE, ARB, LUE, *, OB, !, BEF. Each gets Tag ME, which is the only
                            // property set differently from the same-text entry under ML.
                            je = cmiggf.DropDownItems.Add("RP", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Räumungsprüfung";
                            // Every leaf sets Tag last, after its tooltip; the prefix includes a
                            // trailing comma.
                            je.Tag = "ME,";

                            // KL, X, BGL, BUE, ARB, *, OB, ! and BEF appear in both the line and
                            // station lists with the same tooltips.
                            je = cmiggf.DropDownItems.Add("KL", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Kleinwagen";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("X", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "gesperrt";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("LF", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Linksfahren auf dem Gegengleis";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("NLF", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("BGL", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Baugleis";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("BUE", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Bahnübergang";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("ARB", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Arbeitsstelle";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("LUE", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Lademaßüberschreitung";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("*", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Merktext";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("OB", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Oberleitung abgeschaltet";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("!", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Betriebliche Bedingung";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("BEF", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Befehl erforderlich";
                            je.Tag = "ME,";
                        }
                            //Bahnhof
                        else
                        {
                            // Station list of ten entries. It starts with AP where the line list
                            // has RP, and it has no LF, NLF or LUE; the other entries keep the
                            // same relative order.
                            je = cmiggf.DropDownItems.Add("AP", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Abschnittsprüfung";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("KL", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Kleinwagen";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("X", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "gesperrt";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("BGL", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Baugleis";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("BUE", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Bahnübergang";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("ARB", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Arbeitsstelle";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("*", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Merktext";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("OB", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Oberleitung abgeschaltet";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("!", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Betriebliche Bedingung";
                            je.Tag = "ME,";

                            je = cmiggf.DropDownItems.Add("BEF", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Befehl erforderlich";
                            je.Tag = "ME,";
                        }


                        // ML repeats the ME layout with identical texts and tooltips. The two
                        // lists are built separately, so an entry added to one appears only there.
                        ToolStripMenuItem cmippg =
                            (ToolStripMenuItem) cmi.DropDownItems.Add("ML");
                        cmippg.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        cmippg.BackColor = Color.LightGray;
                        cmippg.ToolTipText = "Merkhinweis löschen";


                        //Strecke
                        if (prov.IsStrecke)
                        {
                            // These are the same thirteen line entries as under ME, each tagged ML
                            // instead.
                            je = cmippg.DropDownItems.Add("RP", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Räumungsprüfung";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("KL", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Kleinwagen";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("X", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "gesperrt";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("LF", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Linksfahren auf dem Gegengleis";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("NLF", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("BGL", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Baugleis";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("BUE", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Bahnübergang";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("ARB", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Arbeitsstelle";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("LUE", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Lademaßüberschreitung";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("*", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Merktext";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("OB", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Oberleitung abgeschaltet";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("!", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Betriebliche Bedingung";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("BEF", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Befehl erforderlich";
                            je.Tag = "ML,";
                        }
                            //Bahnhof
                        else
                        {
                            // These are the same ten station entries as under ME, each tagged ML
                            // instead.
                            je = cmippg.DropDownItems.Add("AP", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Abschnittsprüfung";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("KL", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Kleinwagen";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("X", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "gesperrt";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("BGL", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Baugleis";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("BUE", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Bahnübergang";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("ARB", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Arbeitsstelle";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("*", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Merktext";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("OB", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Oberleitung abgeschaltet";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("!", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Betriebliche Bedingung";
                            je.Tag = "ML,";

                            je = cmippg.DropDownItems.Add("BEF", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Befehl erforderlich";
                            je.Tag = "ML,";
                        }
                    }
                }


                {
                    // Repetition of the mode test for the AZG entry, which also needs the provider
                    // and strand conditions in the next statement.
                    bool bIsActive = ((StateProvider.GetCurrentContextMenuType() &
                                       ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 0
                                      && (StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                                      ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                                     || ((StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                                         && (StateProvider.GetCurrentContextMenuType() &
                                             ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                                         ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                                     || StateProvider.GetCurrentContextMenuType() == 0;

                    // The strand part reduces by De Morgan to SupportGfmStrang1 ||
                    // SupportGfmStrang2 || SupportGfmStrang3 || SupportGfmStrang4, so at least one
                    // strand must be supported. Example: all four false gives false; only Strang4
                    // true gives true. IsAzGfm from the data provider must also be set.
                    bool bOk = prov.IsAzGfm && (!((!SupportGfmStrang1) && (!SupportGfmStrang2) && (!SupportGfmStrang3)) || SupportGfmStrang4) &&
                               bIsActive && string.IsNullOrEmpty(StateProvider.InputLine);
                    if (bOk)
                    {
                        // AZG is a top-level leaf placed after Merker, not inside a submenu.
                        tsi = m_menu.Items.Add("AZG", null, OnContextmenueClick);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.LightGray;
                        tsi.ToolTipText = "Achszähleinrichtung in Grundstellung bringen (= freimelden)";
                    }
                }
                {
                    // Repetition of the mode test for the simulation group; with a mode of 0 and
                    // an empty input line it passes.
                    bool bIsActive = ((StateProvider.GetCurrentContextMenuType() &
                                       ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 0
                                      && (StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                                      ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                                     || ((StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                                         && (StateProvider.GetCurrentContextMenuType() &
                                             ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                                         ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                                     || StateProvider.GetCurrentContextMenuType() == 0;
                    

                    // This uses the same at-least-one-strand test as AZG but is gated by
                    // IsEstwSimulation instead of IsAzGfm, so GLB and GLF appear only when the
                    // provider reports a simulation.
                    bool bOk = prov.IsEstwSimulation &&
                               (!((!SupportGfmStrang1) && (!SupportGfmStrang2) && (!SupportGfmStrang3)) ||
                                SupportGfmStrang4) && bIsActive && string.IsNullOrEmpty(StateProvider.InputLine);
                    if (bOk)
                    {
                        // GLB and GLF are always added together; only their tooltips depend on
                        // DriveCount.
                        tsi = m_menu.Items.Add("GLB", null, OnContextmenueClick);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.LightGray;
                        // A DriveCount of 0 words the tooltip for a plain crossing; any other
                        // value, including a negative one, words it for a crossing switch.
                        if (DriveCount == 0)
                        {
                            tsi.ToolTipText = "Kreuzung besetzt melden (nur bei Simulation)";
                        }
                        else
                        {
                            tsi.ToolTipText = "Kreuzungsweiche besetzt melden (nur bei Simulation)";
                        }

                        // GLF follows GLB directly and uses the same DriveCount-based choice of
                        // tooltip.
                        tsi = m_menu.Items.Add("GLF", null, OnContextmenueClick);
                        tsi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsi.BackColor = Color.LightGray;
                        if (DriveCount == 0)
                        {
                            tsi.ToolTipText = "Kreuzung frei melden (nur bei Simulation)";
                        }
                        else
                        {
                            tsi.ToolTipText = "Kreuzungsweiche frei melden (nur bei Simulation)";
                        }
                    }
                }

                //Andere Befehle
                smi = null;
                {
                    // Last repetition of the mode test, for the Andere group.
                    bool bIsActive = ((StateProvider.GetCurrentContextMenuType() &
                                       ESTWStellwerk.ContextMenuTypes.CompleteRailwayEndpoint) == 0
                                      && (StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint) ==
                                      ESTWStellwerk.ContextMenuTypes.CompleteRailwayStartpoint)
                                     || ((StateProvider.GetCurrentContextMenuType() &
                                          ESTWStellwerk.ContextMenuTypes.ArrangeRailwayEndpoint) == 0
                                         && (StateProvider.GetCurrentContextMenuType() &
                                             ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint) ==
                                         ESTWStellwerk.ContextMenuTypes.ArrangeRailwayStartpoint)
                                     || StateProvider.GetCurrentContextMenuType() == 0;
                    // The Andere group uses the same gate as FPÜ and Merker.
                    bool bOk = string.IsNullOrEmpty(StateProvider.InputLine) && bIsActive;
                    if (bOk)
                    {
                        // smi was set to null just before this block, so the Andere parent is
                        // created every time this branch runs.
                        if (smi == null)
                        {
                            // Andere only holds a submenu and has no click handler of its own.
                            smi = (ToolStripMenuItem) m_menu.Items.Add("Andere");
                            smi.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            smi.BackColor = Color.LightGray;
                            smi.ToolTipText = "Andere Befehle";
                        }


                        // WUS, WUE, WHU and AWU need a positive DriveCount, the same condition as
                        // the first group, so a crossing with DriveCount 0 gets only the four
                        // route entries below.
                        if (DriveCount > 0) //Kreuzungsweiche
                        {
                            je = smi.DropDownItems.Add("WUS", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Kreuzung gegen Umstellen sperren";

                            je = smi.DropDownItems.Add("WUE", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Gegen Umstellen gesperrte Kreuzung entsperren";

                            // WHU and AWU belong to the same branch as WUS and WUE, so all four
                            // depend on DriveCount > 0.
                            je = smi.DropDownItems.Add("WHU", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Kreuzung hilfsweise umstellen";
                            je = smi.DropDownItems.Add("AWU", null, OnContextmenueClick);
                            je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            je.BackColor = Color.LightGray;
                            je.ToolTipText = "Kreuzung mit Auffahrmeldung umstellen";
                        }

                        // FAE, FHAE, FSP and FESP are added for every element once the group is
                        // shown, after any switching entries.
                        je = smi.DropDownItems.Add("FAE", null, OnContextmenueClick);
                        je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        je.BackColor = Color.LightGray;
                        je.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";

                        je = smi.DropDownItems.Add("FHAE", null, OnContextmenueClick);
                        je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        je.BackColor = Color.LightGray;
                        je.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";

                        je = smi.DropDownItems.Add("FSP", null, OnContextmenueClick);
                        je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        je.BackColor = Color.LightGray;
                        je.ToolTipText = "Fahrstrassenelement sperren";

                        je = smi.DropDownItems.Add("FESP", null, OnContextmenueClick);
                        je.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        je.BackColor = Color.LightGray;
                        je.ToolTipText = "Fahrstrassenelement entsperren";
                    }
                }
                // Show with a control and a point places the menu at pt in m_layerControl's client
                // coordinates. Example: DriveCount 1, station element, no strands, no simulation,
                // mode 0, empty input gives header, WU, WX, WC, FPÜ, Merker, and Andere with eight
                // entries.
                m_menu.Show(m_layerControl, pt);
                // This is set only after Show and only on the path that built the menu; calls that
                // fail the guard leave ContextMenuVisible untouched.
                StateProvider.ContextMenuVisible = true;
            }
        }
    }
}
