/*
 * Builds the right-click menu for one track of a two-track level crossing element and then shows
 * it. The bGleis1 flag picks the track. The shared m_menu is cleared, filled with command items
 * and submenus, and then shown over m_layerControl. The state provider is then told that a context
 * menu is open. Command items route their clicks to OnContextmenueClick, and most of them carry a
 * Tag that names the clicked track. Which items appear depends on the input state, on an empty
 * input line, on the per-track route-menu flags, on the crossing type of each direction, and on
 * the open-line and simulation flags of the data provider.
 */
namespace ESTW
{
	using ClientServerInterfaces.ESTWStellwerk;
	using System.Drawing;
	using System.Windows.Forms;

	public sealed partial class Bahnuebergang2Gleisig : UiBase, IBahnuebergang2Gleisig
	{
		/// <summary>
		///     Kontextmenue anzeigen
		/// </summary>
		/// <param name="pt">Positon Menue</param>
		/// <param name="bGleis1">gewhältes Gleis 1</param>
		public void ShowContextMenueGleis(Point pt, bool bGleis1)
		{
			// If either condition fails, nothing is built or shown and ContextMenuVisible is left
			// unchanged. The type test also guards the cast on the next line.
			if (DataProvider is IBueDataprovider && StateProvider != null)
			{
				// All menu texts and the open-line and simulation flags used below are read
				// through this cast reference.
				IBueDataprovider bDP = (IBueDataprovider)DataProvider;
				// The same m_menu instance is reused for every opening, so items from the previous
				// call are removed before the new list is built.
				m_menu.Items.Clear();
				// Links the close event of the menu to OnContextmenueClosed. The subscription is
				// made on every call that gets past the guard above.
				m_menu.Closed += OnContextmenueClosed;
				ToolStripItem m;
				ToolStripItem s;
				// The header item's text joins three provider strings with the track-specific one.
				// For track 1 that is EstwStellbefehl + Stellbefehl + StellbefehlGleis1. The
				// header gets no Tag, unlike the command items below.
				if (bGleis1)
				{
					m = m_menu.Items.Add(bDP.EstwStellbefehl + bDP.Stellbefehl + bDP.StellbefehlGleis1, null, OnContextmenueClick);
				}
				else
				{
					m = m_menu.Items.Add(bDP.EstwStellbefehl + bDP.Stellbefehl + bDP.StellbefehlGleis2, null, OnContextmenueClick);
				}
				// Dark gray sets the header apart from the light gray command items added after
				// it.
				m.DisplayStyle = ToolStripItemDisplayStyle.Text;
				m.BackColor = Color.DarkGray;
				m.ToolTipText = "Stellbefehl";
				// Commands below the command item are offered only in these input states: CompleteRailwayStartpoint
				// set without CompleteRailwayEndpoint, ArrangeRailwayStartpoint set without ArrangeRailwayEndpoint, or exactly None
				// and no other flag. For example, CompleteRailwayStartpoint combined with CompleteRailwayEndpoint fails the
				// first clause, so it needs one of the other two clauses to hold. The state is
				// read again for each test. If it changes between reads, one evaluation can mix
				// two states.
				bool enabled = ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.CompleteRailwayStartpoint) == ContextMenuTypes.CompleteRailwayStartpoint)
					|| ((StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayEndpoint) == 0 && (StateProvider.GetCurrentContextMenuType() & ContextMenuTypes.ArrangeRailwayStartpoint) == ContextMenuTypes.ArrangeRailwayStartpoint)
					|| StateProvider.GetCurrentContextMenuType() == ContextMenuTypes.None;
				// FPÜ is added only when the route context menu is switched on for the clicked
				// track and the input state allows commands. Track 1 uses
				// FahrstrassenKontextMenueGleis1 and track 2 uses FahrstrassenKontextMenueGleis2.
				// For example, bGleis1 false with only the Gleis1 flag set gives no FPÜ entry.
				if (((FahrstrassenKontextMenueGleis1 && bGleis1) || (FahrstrassenKontextMenueGleis2 && bGleis1 == false)) && enabled)
				{
					// Commands are offered only while the input line is empty. Once any text has
					// been typed, this group and the later groups are left out, and only the
					// header remains.
					if (string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						// ToolStripItemCollection.Add(string) returns a ToolStripItem. The cast to
						// ToolStripMenuItem is needed to reach DropDownItems. The parent gets no
						// click handler, so only its GHU and THU children issue commands.
						ToolStripMenuItem MEFintern = (ToolStripMenuItem)m_menu.Items.Add("FPÜ");
						MEFintern.DisplayStyle = ToolStripItemDisplayStyle.Text;
						MEFintern.BackColor = Color.LightGray;
						MEFintern.ToolTipText = "Fahrstraßenprüfung- und Überwachung";
						s = MEFintern.DropDownItems.Add("GHU", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "gestörte Gleisfreimeldung hilfsweise umgehen";
						// Tag is the boolean track flag: true means track 1 and false means track
						// 2. The other track-related commands use the same convention.
						s.Tag = bGleis1;
						s = MEFintern.DropDownItems.Add("THU", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "gestörte technische Einrichtung im Fahrweg hilfsweise umgehen";
						s.Tag = bGleis1;
					}
				}
				// UE, UA, UHA and the optional automatic lock group depend only on the input state
				// and an empty input line. They do not depend on the route-menu flags.
				if (enabled)
				{
					if (string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						//UE Bahnübergang einschalten
						m = m_menu.Items.Add("UE", null, OnContextmenueClick);
						m.DisplayStyle = ToolStripItemDisplayStyle.Text;
						m.BackColor = Color.LightGray;
						m.ToolTipText = "Bahnübergang einschalten";
						// Like every command item here, UE passes the clicked track to the click
						// handler through Tag.
						m.Tag = bGleis1;
						//UA Bahnübergang ausschalten
						m = m_menu.Items.Add("UA", null, OnContextmenueClick);
						m.DisplayStyle = ToolStripItemDisplayStyle.Text;
						m.BackColor = Color.LightGray;
						m.ToolTipText = "Bahnübergang ausschalten";
						m.Tag = bGleis1;

						#region Automatiksperre aktie
						// An item text of "-" makes the strip create a separator instead of a
						// clickable entry, so it gets no handler and no Tag.
						m = m_menu.Items.Add("-", null, null);
						// The automatic lock commands UAS and UAE are offered only when a
						// direction of the clicked track is FUE. Track 1 uses 1Nach2 and 2Nach1,
						// and track 2 uses 3Nach4 and 4Nach3. The closing separator is added only
						// together with them. That keeps UHA at the end of the list without an
						// extra separator when they are missing.
						if (((BueType1Nach2 == BueType.FUE || BueType2Nach1 == BueType.FUE) && bGleis1) || ((BueType3Nach4 == BueType.FUE || BueType4Nach3 == BueType.FUE) && !bGleis1))
						{
							//UAS automatische Einschaltung sperren (Automatiksperre)
							m = m_menu.Items.Add("UAS", null, OnContextmenueClick);
							m.DisplayStyle = ToolStripItemDisplayStyle.Text;
							m.BackColor = Color.LightGray;
							m.ToolTipText = "BÜ automatische Einschaltung sperren (Automatiksperre)";
							// UAS and UAE carry the same boolean track Tag as UE and UA. The
							// branch above already checked the crossing type for the matching
							// track.
							m.Tag = bGleis1;

							//UAE BÜ Automatiksperre löschen
							m = m_menu.Items.Add("UAE", null, OnContextmenueClick);
							m.DisplayStyle = ToolStripItemDisplayStyle.Text;
							m.BackColor = Color.LightGray;
							m.ToolTipText = "BÜ Automatiksperre löschen";
							m.Tag = bGleis1;
							m = m_menu.Items.Add("-", null, null);
						}
						#endregion
						// UHA is added whatever the crossing types are. It follows the automatic
						// lock group when that group is present, and otherwise follows the
						// separator directly.
						m = m_menu.Items.Add("UHA", null, OnContextmenueClick);
						m.DisplayStyle = ToolStripItemDisplayStyle.Text;
						m.BackColor = Color.LightGray;
						m.ToolTipText = "Bahnübergang hilfsausschalten";
						m.Tag = bGleis1;
					}
				}

				#region Merker
				// The memo submenu uses the same gate as the crossing commands above: an allowed
				// input state and an empty input line.
				if (enabled && string.IsNullOrEmpty(this.StateProvider.InputLine))
				{
					string bString;
					// bString supplies the track digit that prefixes every memo tag. For example,
					// entering a memo on track 2 gives the tag "2ME,".
					if (bGleis1 == true)
					{
						bString = "1";
					}
					else
					{
						bString = "2";
					}
					// The Merker parent has MA as a direct child and holds the ME and ML submenus,
					// which list the memo types.
					ToolStripMenuItem FMintern = (ToolStripMenuItem)m_menu.Items.Add("Merker");
					FMintern.DisplayStyle = ToolStripItemDisplayStyle.Text;
					FMintern.BackColor = Color.LightGray;
					FMintern.ToolTipText = "Merker Untermenü";
					s = FMintern.DropDownItems.Add("MA", null, OnContextmenueClick);
					s.DisplayStyle = ToolStripItemDisplayStyle.Text;
					s.BackColor = Color.LightGray;
					s.ToolTipText = "Merkhinweise in der VQ-Zeile anzeigen";
					// MA uses the boolean track Tag like the top-level commands. It does not use
					// the string tag that its ME and ML siblings carry.
					s.Tag = bGleis1;
					// The ME parent has no click handler. Only its children, one per memo type,
					// issue commands.
					ToolStripMenuItem MEFintern = (ToolStripMenuItem)FMintern.DropDownItems.Add("ME");
					MEFintern.DisplayStyle = ToolStripItemDisplayStyle.Text;
					MEFintern.BackColor = Color.LightGray;
					MEFintern.ToolTipText = "Merkhinweis eingeben";
					// Open-line elements, where IsStrecke is true, list 13 memo types, including
					// RP, LF, NLF and LUE. Other elements list 10 types: AP takes the place of RP,
					// and LF, NLF and LUE are left out.
					if (bDP.IsStrecke)
					{
						s = MEFintern.DropDownItems.Add("RP", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Räumungsprüfung";
						// Every entry in this submenu gets the same Tag, "1ME," or "2ME,". Only
						// the item text tells the memo types apart.
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("KL", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Kleinwagen";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("X", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "gesperrt";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("LF", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Linksfahren auf dem Gegengleis";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("NLF", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Nicht links auf dem Gegengleis fahren";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("BGL", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Baugleis";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("BUE", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Bahnübergang";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("ARB", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Arbeitsstelle";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("LUE", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Lademaßüberschreitung";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("*", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Merktext";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("OB", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Oberleitung abgeschaltet";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("!", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Betriebliche Bedingung";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("BEF", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Befehl erforderlich";
						s.Tag = bString + "ME,";
					}
					else
					{
						// The non-open-line list keeps the shared memo types in the same order as
						// the open-line list, with AP first instead of RP.
						s = MEFintern.DropDownItems.Add("AP", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Abschnittsprüfung";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("KL", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Kleinwagen";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("X", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "gesperrt";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("BGL", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Baugleis";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("BUE", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Bahnübergang";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("ARB", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Arbeitsstelle";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("*", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Merktext";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("OB", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Oberleitung abgeschaltet";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("!", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Betriebliche Bedingung";
						s.Tag = bString + "ME,";
						s = MEFintern.DropDownItems.Add("BEF", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Befehl erforderlich";
						s.Tag = bString + "ME,";
					}
					// ML mirrors ME and uses the same two lists. Its tags end in "ML," instead of
					// "ME,", so deleting a memo on track 1 gives the tag "1ML,".
					ToolStripMenuItem MLintern = (ToolStripMenuItem)FMintern.DropDownItems.Add("ML");
					MLintern.DisplayStyle = ToolStripItemDisplayStyle.Text;
					MLintern.BackColor = Color.LightGray;
					MLintern.ToolTipText = "Merkhinweis löschen";
					// The ML lists match the ME lists entry for entry. Only the tag suffix
					// differs, so every memo type that can be entered can also be deleted.
					if (bDP.IsStrecke)
					{
						s = MLintern.DropDownItems.Add("RP", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Räumungsprüfung";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("KL", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Kleinwagen";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("X", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "gesperrt";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("LF", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Linksfahren auf dem Gegengleis";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("NLF", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Nicht links auf dem Gegengleis fahren";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("BGL", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Baugleis";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("BUE", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Bahnübergang";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("ARB", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Arbeitsstelle";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("LUE", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Lademaßüberschreitung";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("*", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Merktext";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("OB", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Oberleitung abgeschaltet";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("!", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Betriebliche Bedingung";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("BEF", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Befehl erforderlich";
						s.Tag = bString + "ML,";
					}
					else
					{
						// These entries mirror the ME branch for elements that are not open line,
						// and carry the "ML," suffix.
						s = MLintern.DropDownItems.Add("AP", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Abschnittsprüfung";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("KL", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Kleinwagen";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("X", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "gesperrt";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("BGL", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Baugleis";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("BUE", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Bahnübergang";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("ARB", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Arbeitsstelle";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("*", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Merktext";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("OB", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Oberleitung abgeschaltet";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("!", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Betriebliche Bedingung";
						s.Tag = bString + "ML,";
						s = MLintern.DropDownItems.Add("BEF", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Befehl erforderlich";
						s.Tag = bString + "ML,";
					}
				}
				#endregion

				// GLB and GLF appear only when IsEstwSimulation is true, in addition to the usual
				// gate of allowed state and empty input line.
				if (bDP.IsEstwSimulation && enabled && string.IsNullOrEmpty(this.StateProvider.InputLine))
				{
					//GLB Gleis besetzt
					m = m_menu.Items.Add("GLB", null, OnContextmenueClick);
					m.DisplayStyle = ToolStripItemDisplayStyle.Text;
					m.BackColor = Color.LightGray;
					m.ToolTipText = "Gleis besetzt melden (nur bei Simulation)";
					// GLB and GLF carry the boolean track flag, so the click handler knows which
					// track to report as occupied or free.
					m.Tag = bGleis1;
					//GLF Gleis frei
					m = m_menu.Items.Add("GLF", null, OnContextmenueClick);
					m.DisplayStyle = ToolStripItemDisplayStyle.Text;
					m.BackColor = Color.LightGray;
					m.ToolTipText = "Gleis frei melden (nur bei Simulation)";
					m.Tag = bGleis1;
				}

				// andere starts as null, so the "Andere" parent is created only inside the block
				// below. When that block does not run, no empty "Andere" entry appears.
				ToolStripMenuItem andere = null;

				// This is the same gate as for the FPÜ submenu: the route menu must be on for the
				// clicked track and the input state must allow commands.
				if (((FahrstrassenKontextMenueGleis1 && bGleis1) || (FahrstrassenKontextMenueGleis2 && bGleis1 == false)) && enabled)
				{
					if (string.IsNullOrEmpty(this.StateProvider.InputLine))
					{
						#region andere Menue
						if (andere == null)
						{
							// The parent is created on first use and has no click handler. Only
							// its FAE and FHAE children issue commands.
							andere = (ToolStripMenuItem)m_menu.Items.Add("Andere");
							andere.DisplayStyle = ToolStripItemDisplayStyle.Text;
							andere.BackColor = Color.LightGray;
							andere.ToolTipText = "Andere Befehle";
						}
						// FAE and FHAE carry the boolean track flag like the other route commands,
						// so the click handler can tell which track was meant.
						s = andere.DropDownItems.Add("FAE", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Fahrstraße Einzelelement ohne Festlegung auflösen";
						s.Tag = bGleis1;
						s = andere.DropDownItems.Add("FHAE", null, OnContextmenueClick);
						s.DisplayStyle = ToolStripItemDisplayStyle.Text;
						s.BackColor = Color.LightGray;
						s.ToolTipText = "Fahrstraße Einzelelement hilfsauflösen";
						s.Tag = bGleis1;
						#endregion
					}
				}
				// pt is taken in client coordinates of m_layerControl. ContextMenuStrip.Show
				// returns without waiting for a choice, so ContextMenuVisible is set while the
				// menu is still open.
				m_menu.Show(m_layerControl, pt);
				StateProvider.ContextMenuVisible = true;
			}
		}
	}
}
