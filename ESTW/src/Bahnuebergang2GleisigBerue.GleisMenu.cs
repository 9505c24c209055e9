/*
 * Builds and opens the right-click menu for one of the two tracks of a two-track level crossing
 * element, using the shared menu m_menu. The menu is rebuilt from scratch on each call. A header
 * entry comes first, with command text taken from the data provider. Further groups follow, each
 * gated by the context-menu mode, the current screen type, an empty input line, the per-track
 * route-menu flags, the crossing types of the clicked track, the IsStrecke flag and the simulation
 * flag. Every clickable entry routes to OnContextmenueClick. Its Tag holds either the clicked
 * track as a bool or a string such as "1ME,". The menu is then shown at the given point on
 * m_layerControl, and the state provider is told that a context menu is visible.
 */
#region Using-Direktiven

using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion

namespace ESTW
{
    /// <summary>
    /// Zeichnet einen Bahnübergang 2 gleisig Berü, siehe Abbildungsverzeichnis
    /// </summary>
    public sealed partial class Bahnuebergang2GleisigBerue : UiBase, IBahnuebergang2Gleisig
    {
        /// <summary>
        /// Zeigt das ContextMenü von Signalen im Gleis 1 und 2 an
        /// </summary>
        /// <param name="pt">Position des ContextMenü</param>
        /// <param name="bGleis1">true wenn Kontextmenü in Gleis 1 ausgewählt wurde</param>
        public void ShowContextMenueGleis(Point pt, bool bGleis1)
        {
            // Both providers are needed for everything below. If DataProvider does not implement
            // IBueDataprovider, or StateProvider is null, the method returns without clearing or
            // showing the menu, so any earlier content of m_menu stays as it was.
            if (DataProvider is IBueDataprovider dataprovider && StateProvider != null)
            {
                // m_menu is reused across calls. Without clearing it, the entries of the previous
                // opening would remain, and the new ones would be appended after them.
                m_menu.Items.Clear();
                m_menu.Closed += OnContextmenueClosed;

                // The header text joins the three provider strings with no separator. Only the
                // last part depends on the track: for bGleis1 = true it ends in StellbefehlGleis1,
                // otherwise in StellbefehlGleis2. The header is wired to the click handler but
                // gets no Tag, so its Tag keeps the default null.
                ToolStripItem item = bGleis1
                    ? m_menu.Items.Add(dataprovider.EstwStellbefehl + dataprovider.Stellbefehl + dataprovider.StellbefehlGleis1, null, OnContextmenueClick)
                    : m_menu.Items.Add(dataprovider.EstwStellbefehl + dataprovider.Stellbefehl + dataprovider.StellbefehlGleis2, null, OnContextmenueClick);
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                // DarkGray sets the header apart from all the other entries, which use LightGray.
                // The header is added even when bContextMenuAllowed is false, so it is the only
                // entry that is always present.
                item.BackColor = Color.DarkGray;
                item.ToolTipText = "Stellbefehl";

                // Whether commands may be offered at all depends on the current context menu mode,
                // read as bit flags. There are three ways to allow them. First, the CompleteRailwayStartpoint bit is
                // set and the CompleteRailwayEndpoint bit is clear. Second, the ArrangeRailwayStartpoint bit is set and the
                // ArrangeRailwayEndpoint bit is clear. Third, no flag is set at all (value 0). For example,
                // CompleteRailwayStartpoint together with CompleteRailwayEndpoint blocks everything below the header, while CompleteRailwayStartpoint
                // alone allows it.
                bool bContextMenuAllowed = ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint) ||
                                           ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint) ||
                                           (StateProvider.GetCurrentContextMenuType() == 0);

                //Fahrstraßenprüfung und -überwachung
                if ((FahrstrassenKontextMenueGleis1 && bGleis1 || FahrstrassenKontextMenueGleis2 && !bGleis1) && StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && bContextMenuAllowed && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // The route check and supervision submenu is offered only when route menus are
                    // enabled for the clicked track, the screen is a RangeOverview view, the mode
                    // permits it and the input line is empty. If any of these fails, only the
                    // header and possibly other groups appear.
                    ToolStripMenuItem menu = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
                    // The FPÜ entry itself has no click handler. It only serves as the parent of
                    // the GHU and THU entries beneath it.
                    menu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menu.BackColor = Color.LightGray;
                    menu.ToolTipText = "Fahrstraßenprüfung- und Überwachung";

                    // GHU and THU, like most top-level commands, carry the clicked track as a bool
                    // Tag: true for track 1 and false for track 2. Whoever handles the click can
                    // read the track from it.
                    item = menu.DropDownItems.Add("GHU", null, OnContextmenueClick);
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
                    item.Tag = bGleis1;

                    item = menu.DropDownItems.Add("THU", null, OnContextmenueClick);
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
                    item.Tag = bGleis1;
                }

                // Switching the crossing on and off is offered on every screen type, while the
                // commands further down in this block are limited to RangeOverview. A text already
                // typed into the input line suppresses all of these, just as it does in the other
                // groups.
                if (bContextMenuAllowed && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    //Bahnübergang ein/ausschalten
                    item = m_menu.Items.Add("UE", null, OnContextmenueClick);
                    // UE and UA get the same bool track Tag as the FPÜ entries. They are added
                    // before the RangeOverview check, which is why they appear on every screen
                    // type.
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Bahnübergang einschalten";
                    item.Tag = bGleis1;

                    item = m_menu.Items.Add("UA", null, OnContextmenueClick);
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Bahnübergang ausschalten";
                    item.Tag = bGleis1;

                    // Passing the text "-" makes the ToolStrip item collection create a separator
                    // instead of a clickable entry. No handler is attached to it.
                    item = m_menu.Items.Add("-", null, null);

                    // Automatic lock and auxiliary switch-off are only offered on the RangeOverview
                    // view. On other views the block ends after the separator.
                    if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview)
                    {
                        //Bahnübergang Automatiksperre einschalten
                        //Bahnübergang Automatiksperre löschen
                        if (((BueType1Nach2 == BueType.FUE || BueType2Nach1 == BueType.FUE) && bGleis1 ||
                            (BueType3Nach4 == BueType.FUE || BueType4Nach3 == BueType.FUE) && !bGleis1))
                        {
                            // The automatic lock pair appears only if at least one direction of
                            // the clicked track has crossing type FUE. Directions 1→2
                            // and 2→1 belong to track 1, and directions 3→4 and 4→3 belong to
                            // track 2.
                            item = m_menu.Items.Add("UAS", null, OnContextmenueClick);
                            // UAS and UAE are added as a pair, so a lock can always be both set
                            // and cleared from the same menu. Both carry the bool track Tag.
                            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            item.BackColor = Color.LightGray;
                            item.ToolTipText = "BÜ automatische Einschaltung sperren (Automatiksperre)";
                            item.Tag = bGleis1;

                            item = m_menu.Items.Add("UAE", null, OnContextmenueClick);
                            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            item.BackColor = Color.LightGray;
                            item.ToolTipText = "BÜ Automatiksperre löschen";
                            item.Tag = bGleis1;

                            // This separator exists only in the FUE branch. When no direction of
                            // the clicked track is FUE, UHA follows directly after the separator
                            // that comes after UA.
                            item = m_menu.Items.Add("-", null, null);
                        }

                        //Bahnübergang Hilfsausschalten
                        item = m_menu.Items.Add("UHA", null, OnContextmenueClick);
                        // UHA is added on every RangeOverview screen that reaches this block,
                        // whatever the crossing types of the track are.
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang hilfsausschalten";
                        item.Tag = bGleis1;
                    }
                }

                //Merkhinweis eingeben / löschen
                if (StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && bContextMenuAllowed && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    //Merker Untermenü
                    string Gleis = bGleis1 ? "1" : "2";

                    // Gleis turns the track flag into "1" or "2". It is used below to prefix the
                    // string Tags of the ME and ML entries. The Merker parent entry has no click
                    // handler of its own.
                    ToolStripMenuItem menu2 = (ToolStripMenuItem)m_menu.Items.Add("Merker");
                    menu2.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menu2.BackColor = Color.LightGray;
                    menu2.ToolTipText = "Merker Untermenü";

                    // MA carries the bool track Tag, unlike the ME and ML sub-entries below, which
                    // carry a string. The two kinds of Tag therefore coexist within the Merker
                    // submenu.
                    item = menu2.DropDownItems.Add("MA", null, OnContextmenueClick);
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
                    item.Tag = bGleis1;


                    // ME is a second-level parent, also without a handler. Its children are the
                    // note types that can be entered, and the choice between two sets depends on
                    // IsStrecke.
                    ToolStripMenuItem menu1 = (ToolStripMenuItem)menu2.DropDownItems.Add("ME");
                    menu1.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menu1.BackColor = Color.LightGray;
                    menu1.ToolTipText = "Merkhinweis eingeben";

                    // When IsStrecke is true, thirteen note types are offered: RP, KL, X, LF, NLF,
                    // BGL, BUE, ARB, LUE, *, OB, ! and BEF. Otherwise ten are offered (see the
                    // else branch).
                    if (dataprovider.IsStrecke)
                    {
                        item = menu1.DropDownItems.Add("RP", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Räumungsprüfung";
                        // Each ME child gets a Tag of the track digit plus "ME,". On track 1 that
                        // is "1ME,", and on track 2 it is "2ME,". The entry's own text, for
                        // example RP, is kept separately as the item text.
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("KL", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kleinwagen";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("X", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "gesperrt";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("LF", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Linksfahren auf dem Gegengleis";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("NLF", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("BGL", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Baugleis";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("BUE", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("ARB", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Arbeitsstelle";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("LUE", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Lademaßüberschreitung";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("*", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Merktext";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("OB", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Oberleitung abgeschaltet";
                        item.Tag = Gleis + "ME,";


                        item = menu1.DropDownItems.Add("!", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Betriebliche Bedingung";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("BEF", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Befehl erforderlich";
                        item.Tag = Gleis + "ME,";
                    }
                    else
                    {
                        // When IsStrecke is false, AP replaces RP in the first position, and LF,
                        // NLF and LUE are left out. That leaves ten entries, in the same relative
                        // order as the thirteen.
                        item = menu1.DropDownItems.Add("AP", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Abschnittsprüfung";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("KL", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kleinwagen";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("X", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "gesperrt";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("BGL", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Baugleis";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("BUE", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("ARB", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Arbeitsstelle";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("*", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Merktext";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("OB", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Oberleitung abgeschaltet";
                        item.Tag = Gleis + "ME,";


                        item = menu1.DropDownItems.Add("!", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Betriebliche Bedingung";
                        item.Tag = Gleis + "ME,";

                        item = menu1.DropDownItems.Add("BEF", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Befehl erforderlich";
                        item.Tag = Gleis + "ME,";
                    }

                    //Merkhinweis löschen
                    menu1 = (ToolStripMenuItem)menu2.DropDownItems.Add("ML");
                    // ML mirrors the ME submenu for removing notes. The same two sets of note
                    // types are built, in the same order, with only the Tag suffix changed.
                    menu1.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    menu1.BackColor = Color.LightGray;
                    menu1.ToolTipText = "Merkhinweis löschen";

                    // The same IsStrecke choice applies here as for ME, so the delete list always
                    // matches the entry list of the same track type.
                    if (dataprovider.IsStrecke)
                    {
                        item = menu1.DropDownItems.Add("RP", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Räumungsprüfung";
                        // ML children use the suffix "ML," instead of "ME,". For example, RP
                        // clicked on track 2 carries the Tag "2ML,", while the same entry under ME
                        // carries "2ME,".
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("KL", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kleinwagen";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("X", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "gesperrt";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("LF", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Linksfahren auf dem Gegengleis";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("NLF", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Nicht links auf dem Gegengleis fahren";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("BGL", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Baugleis";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("BUE", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("ARB", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Arbeitsstelle";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("LUE", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Lademaßüberschreitung";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("*", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Merktext";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("OB", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Oberleitung abgeschaltet";
                        item.Tag = Gleis + "ML,";


                        item = menu1.DropDownItems.Add("!", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Betriebliche Bedingung";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("BEF", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Befehl erforderlich";
                        item.Tag = Gleis + "ML,";
                    }
                    else
                    {
                        // This list has the same ten entries as the non-Strecke ME list, from AP
                        // to BEF, each tagged with the track digit plus "ML,".
                        item = menu1.DropDownItems.Add("AP", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Abschnittsprüfung";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("KL", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Kleinwagen";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("X", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "gesperrt";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("BGL", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Baugleis";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("BUE", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Bahnübergang";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("ARB", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Arbeitsstelle";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("*", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Merktext";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("OB", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Oberleitung abgeschaltet";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("!", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Betriebliche Bedingung";
                        item.Tag = Gleis + "ML,";

                        item = menu1.DropDownItems.Add("BEF", null, OnContextmenueClick);
                        item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        item.BackColor = Color.LightGray;
                        item.ToolTipText = "Befehl erforderlich";
                        item.Tag = Gleis + "ML,";
                    }
                }

                //gleisfrei bzw. besetzt melden
                if (dataprovider.IsEstwSimulation && bContextMenuAllowed && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // The occupied/clear pair depends only on IsEstwSimulation, the mode check and
                    // an empty input line. It is not limited to RangeOverview and ignores the
                    // route-menu flags of the track.
                    item = m_menu.Items.Add("GLB", null, OnContextmenueClick);
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Gleis besetzt melden (nur bei Simulation)";
                    item.Tag = bGleis1;

                    // GLF follows GLB and uses the same bool track Tag, so the two report opposite
                    // states for the same track.
                    item = m_menu.Items.Add("GLF", null, OnContextmenueClick);
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Gleis frei melden (nur bei Simulation)";
                    item.Tag = bGleis1;
                }

                //Abhängige Fahrstraße auflösen
                ToolStripMenuItem menu3 = null;

                // This is the same condition as for the FPÜ submenu. The Andere group therefore
                // appears exactly when FPÜ appears, but it is placed last in the menu.
                if ((FahrstrassenKontextMenueGleis1 && bGleis1 || FahrstrassenKontextMenueGleis2 && !bGleis1) && StateProvider.Monitorbild.MonitorBildType == MonitorBildType.RangeOverview && bContextMenuAllowed && String.IsNullOrEmpty(StateProvider.InputLine))
                {
                    // menu3 was set to null just above, so the Andere parent is created each time
                    // this branch runs. It has no click handler, only the two sub-entries.
                    if (menu3 == null)
                    {
                        menu3 = (ToolStripMenuItem)m_menu.Items.Add("Andere");
                        menu3.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        menu3.BackColor = Color.LightGray;
                        menu3.ToolTipText = "Andere Befehle";
                    }

                    // FAE and FHAE both carry the bool track Tag, so the handler can resolve the
                    // element on the clicked track.
                    item = menu3.DropDownItems.Add("FAE", null, OnContextmenueClick);
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
                    item.Tag = bGleis1;

                    item = menu3.DropDownItems.Add("FHAE", null, OnContextmenueClick);
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    item.BackColor = Color.LightGray;
                    item.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
                    item.Tag = bGleis1;
                }

                //Menü zeigen
                m_menu.Show(m_layerControl, pt);
                // The flag is set only after Show has been called. It is never set when the guard
                // at the top fails and no menu is shown.
                StateProvider.ContextMenuVisible = true;
            }
        }
    }
}
