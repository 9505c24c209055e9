/*
 * Adds, deletes and reorders elements of the loaded plan from right-click menus in the tree. A
 * right click selects the node and opens either a per-category menu form, whose drop-down entries
 * are all wired to one click handler, or a ContextMenuStrip built from a subtype enum. The handler
 * reads the action from the entry's name suffix and dispatches to Neu, Loeschen or Verschieben.
 * These build new arrays through Einfuegen/Entfernen, or swap in place, then set EstwChanged,
 * refresh the tree and reselect a node by key. Two fields carry the open menu form and its node
 * from opening to clicking, and any click in the tree or on the menu bar closes the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Adding and deleting elements and routes from the tree. A right click on a node shows the
    /// *KontextMenue form of its category (a plain menu for the categories that have none); its
    /// entries are named toolStripMenuItem + subtype + Neu/Loeschen/RichtungStart/RichtungZiel.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The menu form now open, or null; ResetTreenodeContextMenue nulls it and closes the form.
        /// </summary>
        private Form m_frmKontextMenue;
        /// <summary>
        /// The node the last menu was opened on. It is not cleared when the menu closes, so
        /// KontextMenueItem_Click can still read it after closing the form.
        /// </summary>
        private TreeNode m_nodeKontextMenue;

        /// <summary>Categories without a context-menu form that get Neu and Löschen, and the enum of their subtypes.</summary>
        private static readonly string[] ms_arrKategorienOhneMenue = { "Gleis", "Streckengruppen", "Prellbockgruppen", "Schaltmittel", "Gleisfreimeldegruppen", "Fahrstrassenelement", "Monitorbild" };
        /// <summary>
        /// Parallel to ms_arrKategorienOhneMenue by index. A null entry means the category gets one
        /// unnamed entry: for "Gleis" this is the entry "Neu", named toolStripMenuItemNeu, which
        /// calls Neu with an empty subtype.
        /// </summary>
        private static readonly Type[] ms_arrTypenOhneMenue = { null, typeof(ESTWRootStreckengruppeType), null, typeof(ESTWRootSchaltmittelType), typeof(ESTWRootGleisfreimeldegruppeType), typeof(ESTWRootFahrstrassengruppeType), typeof(ESTWRoot.MonitorbildTyp) };

        /// <summary>A click in the tree or on the menu closes the context menu of a node.</summary>
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            ResetTreenodeContextMenue();
        }

        private void menuStrip_MenuActivate(object sender, EventArgs e)
        {
            ResetTreenodeContextMenue();
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The selection is set first and then checked, because the BeforeSelect handler
                // can cancel it; the menu only opens for a node that really became selected.
                treeView.SelectedNode = e.Node;
                if (treeView.SelectedNode == e.Node)
                {
                    // e.Location is in tree client coordinates; the menu form is positioned in
                    // screen coordinates.
                    ShowKontextMenue(e.Node, treeView.PointToScreen(e.Location));
                }
            }
        }

        /// <summary>Closes the context menu of a tree node if one is open.</summary>
        public void ResetTreenodeContextMenue()
        {
            Form frm = m_frmKontextMenue;
            // The field is nulled before Close, so the Deactivate handler raised while closing
            // sees that its form is no longer current and does not call back into this method.
            m_frmKontextMenue = null;
            if (frm != null)
            {
                frm.Close();
            }
        }

        private void ShowKontextMenue(TreeNode node, Point pt)
        {
            // Stored before the switch so the default path through ShowKategorieMenue also has the
            // node for the click handler.
            m_nodeKontextMenue = node;
            Form frm = null;
            // A node at level 0 yields a null key and goes to the default branch, where no
            // category matches and no menu is shown.
            switch (GetKategorieKey(node))
            {
                case "Signale": frm = new SignalgruppeKontextMenue(); break;
                case "Weiche": frm = new WeichengruppeKontextMenue(); break;
                case "Bahnuebergang": frm = new BahnuebergangsgruppenKontextMenue(); break;
                case "Erlaubnisgruppen": frm = new ErlaubnisgruppeKontextMenue(); break;
                case "RelaisBlockgruppen": frm = new RelaisblockgruppeKontextMenue(); break;
                case "Richtungswechselgruppen": frm = new RichtungswechselKontextMenue(); break;
                case "Gleiskontaktgruppen": frm = new GleiskontaktKontextMenue(); break;
                case "ZNGruppen": frm = new ZugnummerngruppeKontextMenue(); break;
                case "HWPorts": frm = new HwPortKontextMenue(); break;
                case "HWDLL": frm = new HwdllKontextMenue(); break;
                case "Zugstrassen":
                case "Rangierstrassen":
                case "Blockabschnitt":
                case "MWTF":
                    // Route categories pick a form by tree position. A node that is, or sits
                    // under, a ...Fahrweg node gets the route-element menu. An overlap element
                    // under an overlap gets the overlap menu. Every other node gets the route
                    // menu, except ZNWeiterschaltung and Flankenschutz nodes, which leave frm null
                    // and get no menu.
                    if (node.Name.EndsWith("Fahrweg") || node.Parent.Name.EndsWith("Fahrweg"))
                        frm = new FahrwegelementKontextMenue();
                    else if (node.Tag is IDurchrutschwegelement && node.Parent.Tag is IDWeg)
                        frm = new DurchrutschwegKontextMenue();
                    else if (!node.Name.EndsWith("ZNWeiterschaltung") && !node.Name.Contains("Flankenschutz"))
                        frm = new FahrstrasseKontextMenue();
                    break;
                default:
                    ShowKategorieMenue(node, pt);
                    return;
            }
            if (frm == null)
            {
                return;
            }
            // Only the drop-down entries of a MenuStrip's top-level items are wired; other
            // controls of the form fail the as-cast and are skipped.
            foreach (Control ctrl in frm.Controls)
            {
                MenuStrip menu = ctrl as MenuStrip;
                for (int i = 0; menu != null && i < menu.Items.Count; i++)
                {
                    ToolStripMenuItem item = menu.Items[i] as ToolStripMenuItem;
                    foreach (ToolStripItem itemAktion in item.DropDownItems)
                    {
                        itemAktion.Click += new EventHandler(KontextMenueItem_Click);
                        if (itemAktion.Name.EndsWith("Loeschen"))
                        {
                            // Each Löschen entry is enabled only if the clicked node holds an
                            // object of the kind that entry deletes.
                            itemAktion.Enabled = IsLoeschbar(node, itemAktion.Name);
                        }
                    }
                }
            }
            // The form opens at the click point. Deactivate, for example clicking elsewhere,
            // closes it only while it is still the current menu, so a form that was already
            // replaced is left alone.
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = pt;
            frm.Deactivate += delegate { if (m_frmKontextMenue == frm) ResetTreenodeContextMenue(); };
            m_frmKontextMenue = frm;
            frm.Show(this);
        }

        /// <summary>Neu (per subtype) and Löschen for the categories that have no context-menu form.</summary>
        private void ShowKategorieMenue(TreeNode node, Point pt)
        {
            // One index serves both parallel arrays; a category that is not listed shows no menu.
            int i = Array.IndexOf(ms_arrKategorienOhneMenue, GetKategorieKey(node));
            if (i < 0)
            {
                return;
            }
            // The strip is reused on every right click, so its old entries are removed first.
            contextMenuKategorie.Items.Clear();
            // With an enum, one Neu entry is added per member name. Underscores become spaces in
            // the text but stay in the entry name, which GetTyp later matches with underscores
            // ignored.
            string[] arrSub = ms_arrTypenOhneMenue[i] == null ? new string[] { "" } : Enum.GetNames(ms_arrTypenOhneMenue[i]);
            foreach (string strSub in arrSub)
            {
                // The name follows the toolStripMenuItem + subtype + Neu pattern that
                // KontextMenueItem_Click parses. For an empty subtype, Trim turns "Neu " into
                // "Neu".
                contextMenuKategorie.Items.Add(("Neu " + strSub.Replace('_', ' ')).Trim(), null, KontextMenueItem_Click).Name = "toolStripMenuItem" + strSub + "Neu";
            }
            ToolStripItem itemLoeschen = contextMenuKategorie.Items.Add("Löschen", null, KontextMenueItem_Click);
            itemLoeschen.Name = "toolStripMenuItemLoeschen";
            // Löschen is disabled when the node carries no object.
            itemLoeschen.Enabled = node.Tag != null;
            if (node.Tag is ESTWRootMonitorbild)
            {
                // The Monitorbild editor entry runs its own delegate instead of
                // KontextMenueItem_Click, so its name suffix is never parsed.
                contextMenuKategorie.Items.Add("Monitorbild-Editor", null, delegate { ShowMonitorbildEditor((ESTWRootMonitorbild)node.Tag); }).Name = "toolStripMenuItemMonitorbildEditor";
            }
            contextMenuKategorie.Show(pt);
        }

        /// <summary>Löschen of a route kind is only for a node of that kind; every other Löschen is for any element node.</summary>
        private static bool IsLoeschbar(TreeNode node, string strItem)
        {
            object obj = node.Tag;
            // The first matching name part decides. The Durchrutschweg test includes the Loeschen
            // suffix, so names that only contain Durchrutschweg followed by more text fall through
            // to the general rule at the end.
            if (strItem.Contains("Zugstrasse")) return obj is ESTWRootZugstrasse;
            if (strItem.Contains("Rangierstrasse")) return obj is ESTWRootRangierstrasse;
            if (strItem.Contains("Blockabschnitt")) return obj is ESTWRootBlockabschnitt;
            if (strItem.Contains("MWTeilfahrstrasse")) return obj is ESTWRootMittelweichenTeilFahrstrasse;
            if (strItem.Contains("Teilaufloesung")) return obj is IAufloesung;
            if (strItem.Contains("DurchrutschwegLoeschen")) return obj is ESTWRootZugstrasseAllDWegeDurchrutschweg;
            return obj != null;
        }

        /// <summary>Carries out the chosen entry for the node the menu was opened on.</summary>
        private void KontextMenueItem_Click(object sender, EventArgs e)
        {
            // Strips the fixed prefix: "toolStripMenuItemZugstrasseNeu" becomes "ZugstrasseNeu",
            // which calls Neu(node, "Zugstrasse").
            string strName = ((ToolStripItem)sender).Name.Substring("toolStripMenuItem".Length);
            // The node is read before the menu closes; all the actions below use this node, not
            // the current selection.
            TreeNode node = m_nodeKontextMenue;
            ResetTreenodeContextMenue();
            if (strName.EndsWith("Loeschen"))
            {
                Loeschen(node);
            }
            else if (strName.EndsWith("Neu"))
            {
                Neu(node, strName.Substring(0, strName.Length - "Neu".Length));
            }
            else
            {
                // Every entry that is neither Löschen nor Neu is a move: a name ending in
                // RichtungStart moves towards the start (-1), any other name towards the target
                // (+1).
                Verschieben(node, strName.EndsWith("RichtungStart") ? -1 : 1);
            }
        }

        /// <summary>The key of the category node the node lies in.</summary>
        private static string GetKategorieKey(TreeNode node)
        {
            // Climbs to the level-1 ancestor. For example, a node at level 3 goes up twice and
            // returns its grandparent's Name. A level-0 node returns null.
            while (node.Level > 1)
            {
                node = node.Parent;
            }
            return node.Level == 1 ? node.Name : null;
        }

        #region Neu

        /// <summary>A new element of the subtype, or a new route, partial release, overlap or route element.</summary>
        private void Neu(TreeNode node, string strSub)
        {
            // Unlike Loeschen and Verschieben, the search starts at the node itself, so a click on
            // the route node also finds its route.
            TreeNode nodeFs = GetOwnerNode<IFahrstrasse>(node);
            IFahrstrasse fs = nodeFs == null ? null : (IFahrstrasse)nodeFs.Tag;
            switch (strSub)
            {
                // New routes do not depend on the clicked node; they are added with a GUI update
                // and no ID ignore list.
                case "Zugstrasse": AddNewZugstrasse(true, null); return;
                case "Rangierstrasse": AddNewRangierstrasse(true, null); return;
                case "Blockabschnitt": AddNewBlockabschnitt(true, null); return;
                case "MWTeilfahrstrasse": AddNewMittelweichenTeilFahrstrasse(true, null); return;
                case "Teilaufloesung":
                    if (fs != null)
                    {
                        // The partial release must be of the route's own class. Any route that is
                        // not a Zug-, Rangier- or Blockabschnitt route gets the MWTF class.
                        IAufloesung ta = fs is ESTWRootZugstrasse ? new ESTWRootZugstrasseTeilaufloesung() : fs is ESTWRootRangierstrasse ? new ESTWRootRangierstrasseTeilaufloesung() :
                            fs is ESTWRootBlockabschnitt ? new ESTWRootBlockabschnittTeilaufloesung() : (IAufloesung)new ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung();
                        ta.CreateId(null);
                        // The release is appended, so its index for the node key is Length - 1.
                        fs.FahrwegaufloesungProperty = (object[])Einfuegen(fs.FahrwegaufloesungProperty, ta.GetType(), -1, ta);
                        FahrstrasseGeaendert(nodeFs.Name + "Teilaufloesungen", fs.FahrwegaufloesungProperty.Length - 1);
                    }
                    return;
                case "Durchrutschweg":
                    ESTWRootZugstrasse zs = fs as ESTWRootZugstrasse;
                    if (zs != null)
                    {
                        // AllDWege is created on demand for routes that have no overlap container
                        // yet.
                        if (zs.AllDWege == null)
                        {
                            zs.AllDWege = new ESTWRootZugstrasseAllDWege();
                        }
                        ESTWRootZugstrasseAllDWegeDurchrutschweg dw = new ESTWRootZugstrasseAllDWegeDurchrutschweg();
                        // Overlaps are numbered by count: with two existing overlaps the new one
                        // is "D3". It starts with a release time of 10 and one empty DWGleis
                        // element.
                        dw.Name = "D" + ((zs.AllDWege.Durchrutschweg == null ? 0 : zs.AllDWege.Durchrutschweg.Length) + 1);
                        dw.Auflosezeit = 10;
                        dw.Items = new object[] { new ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis() };
                        zs.AllDWege.Durchrutschweg = (ESTWRootZugstrasseAllDWegeDurchrutschweg[])Einfuegen(zs.AllDWege.Durchrutschweg, dw.GetType(), -1, dw);
                        // The index is already part of the key, so -1 is passed to stop
                        // FahrstrasseGeaendert from appending another one.
                        FahrstrasseGeaendert(nodeFs.Name + "DWeg" + (zs.AllDWege.Durchrutschweg.Length - 1), -1);
                    }
                    return;
                case "Fahrwegelement":
                    if (fs != null)
                    {
                        // An empty track element in the route's own class; dropping a group on it in the panel sets its kind.
                        object obj = fs is ESTWRootZugstrasse ? new ESTWRootZugstrasseGleis() : fs is ESTWRootRangierstrasse ? new ESTWRootRangierstrasseGleis() :
                            fs is ESTWRootBlockabschnitt ? new ESTWRootBlockabschnittGleis() : (object)new ESTWRootMittelweichenTeilFahrstrasseGleis();
                        // Inserts after the clicked element. When Fahrweg or the node's Tag is
                        // null, i is -1 and the element is appended. A Tag not found in Fahrweg
                        // gives -1 + 1 = 0, which inserts at the start.
                        int i = fs.Fahrweg == null || node.Tag == null ? -1 : Array.IndexOf(fs.Fahrweg, node.Tag) + 1;
                        fs.Fahrweg = (object[])Einfuegen(fs.Fahrweg, typeof(object), i, obj);
                        // The new position is looked up again, because an append (-1) does not
                        // give it directly.
                        FahrstrasseGeaendert(nodeFs.Name + "Fahrweg", Array.IndexOf(fs.Fahrweg, obj));
                    }
                    return;
                case "Durchrutschwegelement":
                    // Only works on a node whose parent holds an overlap. The node's position
                    // among its siblings is used as its index in Items, and the new element goes
                    // right after it.
                    ESTWRootZugstrasseAllDWegeDurchrutschweg dweg = node.Parent.Tag as ESTWRootZugstrasseAllDWegeDurchrutschweg;
                    if (dweg != null)
                    {
                        object obj = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis();
                        dweg.Items = (object[])Einfuegen(dweg.Items, typeof(object), node.Index + 1, obj);
                        FahrstrasseGeaendert(node.Parent.Name + "_" + (node.Index + 1), -1);
                    }
                    return;
            }
            // Every other subtype creates a top-level group in the clicked node's category.
            // NeueGruppe returns null for categories it does not know, and nothing is added.
            string strKey = GetKategorieKey(node);
            object objNeu = NeueGruppe(strKey, strSub);
            if (objNeu != null)
            {
                int k = GetKategorie(strKey);
                // The category array is copied, extended and written back. A missing array counts
                // as empty.
                ArrayList lst = new ArrayList(GetArray(k) ?? new object[0]);
                lst.Add(objNeu);
                SetArray(k, lst);
                EstwChanged = true;
                UpdateKategorie(strKey, true);
                // Selects the new last entry: with 5 existing groups the key is strKey + "5".
                SelectNode(strKey + (lst.Count - 1));
            }
        }

        /// <summary>
        /// A new group of the category, of the subtype the menu entry names, with the ID from its
        /// Create*Id as its name; track groups get their (required) loco-control parameters.
        /// </summary>
        private static object NeueGruppe(string strKey, string strSub)
        {
            // Stays null for an unknown category key, so the caller adds nothing.
            object obj = null;
            string strId = null;
            switch (strKey)
            {
                case "Signale":
                    ESTWRootSignalgruppe sig = new ESTWRootSignalgruppe();
                    // Selbst- and Zentralblock signals become main signals with a flag. Other
                    // subtypes map to a signal type, with "Kompakt" written as "KS" before the
                    // enum lookup.
                    bool bSbk = strSub == "Selbstblocksignal", bZbk = strSub == "Zentralblocksignal";
                    sig.Type = (ESTWRootSignalgruppeType)GetTyp(typeof(ESTWRootSignalgruppeType), bSbk || bZbk ? "Hauptsignal" : strSub.Replace("Kompakt", "KS"));
                    // Each flag is set together with its Specified partner, so the value is
                    // written even when it is false.
                    sig.IsSelbstblocksignal = sig.IsSelbstblocksignalSpecified = bSbk;
                    sig.IsZentralblocksignal = sig.IsZentralblocksignalSpecified = bZbk;
                    strId = sig.CreateSignalId(); obj = sig; break;
                case "Weiche":
                    ESTWRootWeichengruppe w = new ESTWRootWeichengruppe();
                    w.Type = (ESTWRootWeichengruppeType)GetTyp(typeof(ESTWRootWeichengruppeType), strSub);
                    w.LOKSteuerung = new GleisParameterLoksteuerung();
                    strId = w.CreateWeichenId(); obj = w; break;
                case "Gleis":
                    ESTWRootGleisgruppe g = new ESTWRootGleisgruppe();
                    g.LOKSteuerung = new GleisParameterLoksteuerung();
                    strId = g.CreateGleisgruppenId(); obj = g; break;
                case "Streckengruppen":
                    ESTWRootStreckengruppe st = new ESTWRootStreckengruppe();
                    st.Type = (ESTWRootStreckengruppeType)GetTyp(typeof(ESTWRootStreckengruppeType), strSub);
                    strId = st.CreateStreckengruppenId(); obj = st; break;
                case "Bahnuebergang":
                    ESTWRootBahnuebergangsgruppe bue = new ESTWRootBahnuebergangsgruppe();
                    bue.LOKSteuerungGleis1 = new GleisParameterLoksteuerung();
                    bue.LOKSteuerungGleis2 = new GleisParameterLoksteuerung();
                    strId = bue.CreateBahnuebergangsId(); obj = bue; break;
                case "Erlaubnisgruppen": ESTWRootErlaubnisgruppe erl = new ESTWRootErlaubnisgruppe(); strId = erl.CreateErlaubnisId(); obj = erl; break;
                case "RelaisBlockgruppen":
                    ESTWRootRelaisBlockgruppe blg = new ESTWRootRelaisBlockgruppe();
                    // Subtype names lack the enum's prefix, so "Relaisblock" is added here, and
                    // "HW" for HWDLL below.
                    blg.Type = (ESTWRootRelaisBlockgruppeType)GetTyp(typeof(ESTWRootRelaisBlockgruppeType), "Relaisblock" + strSub);
                    strId = blg.CreateRelaisblockId(); obj = blg; break;
                case "Richtungswechselgruppen": ESTWRootRichtungswechselgruppe rw = new ESTWRootRichtungswechselgruppe(); strId = rw.CreateRichtungswechselId(); obj = rw; break;
                case "Gleiskontaktgruppen": ESTWRootGleiskontakt gk = new ESTWRootGleiskontakt(); strId = gk.CreateKontaktId(); obj = gk; break;
                case "ZNGruppen": ESTWRootZNGruppe zn = new ESTWRootZNGruppe(); strId = zn.CreateZugnummernId(); obj = zn; break;
                case "HWPorts": ESTWRootHWPortGruppe hwp = new ESTWRootHWPortGruppe(); strId = hwp.CreateHwPortId(); obj = hwp; break;
                case "HWDLL":
                    ESTWRootHWDLL dll = new ESTWRootHWDLL();
                    dll.Type = (HWDLLType)GetTyp(typeof(HWDLLType), "HW" + strSub);
                    // The DLL's Name is set here directly from its new ID.
                    strId = dll.CreateHwdllid(); dll.Name = strId; obj = dll; break;
                case "Fahrstrassenelement":
                    ESTWRootFahrstrassengruppe fsg = new ESTWRootFahrstrassengruppe();
                    fsg.Type = (ESTWRootFahrstrassengruppeType)GetTyp(typeof(ESTWRootFahrstrassengruppeType), strSub);
                    strId = fsg.CreateFahrstrassenId(); obj = fsg; break;
                case "Prellbockgruppen": ESTWRootPrellbockgruppe pb = new ESTWRootPrellbockgruppe(); strId = pb.CreatePrellbockId(); obj = pb; break;
                case "Schaltmittel":
                    ESTWRootSchaltmittel sm = new ESTWRootSchaltmittel();
                    sm.Type = (ESTWRootSchaltmittelType)GetTyp(typeof(ESTWRootSchaltmittelType), strSub);
                    strId = sm.CreateSchaltmittelId(); obj = sm; break;
                case "Gleisfreimeldegruppen":
                    ESTWRootGleisfreimeldegruppe gfm = new ESTWRootGleisfreimeldegruppe();
                    gfm.Type = (ESTWRootGleisfreimeldegruppeType)GetTyp(typeof(ESTWRootGleisfreimeldegruppeType), strSub);
                    strId = gfm.CreateGfmid(); obj = gfm; break;
                case "Monitorbild":
                    ESTWRootMonitorbild mb = new ESTWRootMonitorbild();
                    // A monitor picture has no Type field set here; its subtype only feeds the ID
                    // creation.
                    strId = mb.CreateMonitorbildId((ESTWRoot.MonitorbildTyp)GetTyp(typeof(ESTWRoot.MonitorbildTyp), strSub)); obj = mb; break;
            }
            // Only objects that implement IUniqueName get the new ID as their name.
            IUniqueName name = obj as IUniqueName;
            if (name != null)
            {
                name.Name = strId;
            }
            return obj;
        }

        /// <summary>The member of the enum a menu entry names (case and '_' aside), else its first member.</summary>
        private static object GetTyp(Type typ, string strSub)
        {
            foreach (string strName in Enum.GetNames(typ))
            {
                // Case and underscores are ignored on both sides, so a menu subtype like "A_B"
                // matches a member "AB" and the other way round.
                if (string.Compare(strName.Replace("_", ""), strSub.Replace("_", ""), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return Enum.Parse(typ, strName);
                }
            }
            // With no match, for example an empty subtype, the first value Enum.GetValues returns
            // is used instead of failing.
            return Enum.GetValues(typ).GetValue(0);
        }

        /// <summary>The route wizard searches the plan; its Finish adds or changes the route through AddNew*/Update*.</summary>
        private void menuItemFahrstrassenAssistent_Click(object sender, EventArgs e)
        {
            using (Wizard.FahrstrWizard wizard = new Wizard.FahrstrWizard())
            {
                // Modal; the wizard is disposed once it closes.
                wizard.ShowDialog(this);
            }
        }

        public ESTWRootZugstrasse AddNewZugstrasse(bool bGuiUpdate, int[] ignoreList)
        {
            ESTWRootZugstrasse fs = new ESTWRootZugstrasse();
            // A train route always starts with the D0 overlap: named and commanded "D0", with a
            // release time of 10.
            fs.AllDWege = new ESTWRootZugstrasseAllDWege();
            fs.AllDWege.Durchrutschweg0 = new ESTWRootZugstrasseAllDWegeDurchrutschweg0();
            fs.AllDWege.Durchrutschweg0.Name = "D0";
            fs.AllDWege.Durchrutschweg0.Stellbefehl = "D0";
            fs.AllDWege.Durchrutschweg0.Auflosezeit = 10;
            AddNewFahrstrasse("Zugstrassen", fs, new ESTWRootZugstrasseTeilaufloesung(), bGuiUpdate, ignoreList);
            return fs;
        }

        public ESTWRootRangierstrasse AddNewRangierstrasse(bool bGuiUpdate, int[] ignoreList)
        {
            ESTWRootRangierstrasse fs = new ESTWRootRangierstrasse();
            AddNewFahrstrasse("Rangierstrassen", fs, new ESTWRootRangierstrasseTeilaufloesung(), bGuiUpdate, ignoreList);
            return fs;
        }

        public ESTWRootBlockabschnitt AddNewBlockabschnitt(bool bGuiUpdate, int[] ignoreList)
        {
            ESTWRootBlockabschnitt fs = new ESTWRootBlockabschnitt();
            AddNewFahrstrasse("Blockabschnitt", fs, new ESTWRootBlockabschnittTeilaufloesung(), bGuiUpdate, ignoreList);
            return fs;
        }

        public ESTWRootMittelweichenTeilFahrstrasse AddNewMittelweichenTeilFahrstrasse(bool bGuiUpdate, int[] ignoreList)
        {
            ESTWRootMittelweichenTeilFahrstrasse fs = new ESTWRootMittelweichenTeilFahrstrasse();
            AddNewFahrstrasse("MWTF", fs, new ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung(), bGuiUpdate, ignoreList);
            return fs;
        }

        /// <summary>
        /// Gives the route its ID (also its name), an empty Fahrweg and one partial release whose ID
        /// avoids ignoreList, and appends it; with bGuiUpdate its node is shown and selected.
        /// </summary>
        private void AddNewFahrstrasse(string strKey, IFahrstrasse fs, IAufloesung ta, bool bGuiUpdate, int[] ignoreList)
        {
            // The ID is created first, because the name copies it.
            fs.CreateId();
            fs.Name = fs.ID;
            // Empty arrays instead of null, so code that reads them without a null check, such as
            // Verschieben's IndexOf, still works.
            fs.Fahrweg = new object[0];
            fs.Flankenschutz = new object[0];
            ta.CreateId(ignoreList);
            // Einfuegen with null builds a one-element array of the release's own class.
            fs.FahrwegaufloesungProperty = (object[])Einfuegen(null, ta.GetType(), -1, ta);
            int k = GetKategorie(strKey);
            ArrayList lst = new ArrayList(GetArray(k) ?? new object[0]);
            lst.Add(fs);
            SetArray(k, lst);
            // Cleared after every add or delete of routes or releases here, as in Loeschen and
            // FahrstrasseGeaendert.
            ESTWRoot.ExistingTeilaufloesungId = null;
            EstwChanged = true;
            if (bGuiUpdate)
            {
                // Without bGuiUpdate the tree is not refreshed here, and the new route is not
                // selected.
                UpdateFahrstrassenliste(strKey, true, lst.Count - 1);
            }
        }

        #endregion

        #region Löschen, Verschieben

        /// <summary>
        /// Deletes the element of the node: a group is released from its neighbours through
        /// RemoveNextGruppe on every connection point; references to it elsewhere show as errors.
        /// </summary>
        private void Loeschen(TreeNode node)
        {
            object obj = node.Tag;
            // The owner search starts at the parent, so deleting a route node itself gets no
            // owning route and removes the route from its category array below.
            TreeNode nodeFs = GetOwnerNode<IFahrstrasse>(node.Parent);
            IFahrstrasse fs = nodeFs == null ? null : (IFahrstrasse)nodeFs.Tag;
            ESTWRootZugstrasseAllDWegeDurchrutschweg dweg = node.Parent.Tag as ESTWRootZugstrasseAllDWegeDurchrutschweg;
            // The edit panel is cleared before the data changes.
            ShowPanel(null);
            IRemoveNextGruppe irng = obj as IRemoveNextGruppe;
            if (irng != null)
            {
                // The group is detached at every ConnectionPoint value, whether or not it is
                // connected there.
                foreach (ConnectionPoint cp in Enum.GetValues(typeof(ConnectionPoint)))
                {
                    irng.RemoveNextGruppe(cp, this);
                }
            }
            // Checked in order: an element of an overlap, a whole overlap, a partial release, an
            // element of a route, and otherwise a top-level object in its category array.
            if (dweg != null)
                dweg.Items = (object[])Entfernen(dweg.Items, obj);
            else if (obj is ESTWRootZugstrasseAllDWegeDurchrutschweg)
                ((ESTWRootZugstrasse)fs).AllDWege.Durchrutschweg = (ESTWRootZugstrasseAllDWegeDurchrutschweg[])Entfernen(((ESTWRootZugstrasse)fs).AllDWege.Durchrutschweg, obj);
            else if (obj is IAufloesung)
                fs.FahrwegaufloesungProperty = (object[])Entfernen(fs.FahrwegaufloesungProperty, obj);
            else if (fs != null)
                fs.Fahrweg = (object[])Entfernen(fs.Fahrweg, obj);
            else
            {
                int k = GetKategorie(GetKategorieKey(node));
                SetArray(k, Entfernen(GetArray(k), obj));
            }
            m_history.TreeviewItemRemoved();
            ESTWRoot.ExistingTeilaufloesungId = null;
            EstwChanged = true;
            // Deleting a top-level element runs the full check, because references to it elsewhere
            // now show as errors. Deleting inside a route only refreshes the routes.
            if (fs == null)
            {
                PruefeAlles();
            }
            else
            {
                UpdateFahrstrassen(false);
            }
            // The panel is shown again for whatever node is selected after the refresh.
            if (treeView.SelectedNode != null)
            {
                m_objCurrentEditObj = treeView.SelectedNode.Tag;
                ShowPanel(treeView.SelectedNode);
            }
        }

        /// <summary>Moves a route element one place towards the start (-1) or the target (+1).</summary>
        private void Verschieben(TreeNode node, int iRichtung)
        {
            TreeNode nodeFs = GetOwnerNode<IFahrstrasse>(node.Parent);
            // Nothing moves for a node outside a route or a node without an object.
            if (nodeFs == null || node.Tag == null)
            {
                return;
            }
            object[] arrFahrweg = ((IFahrstrasse)nodeFs.Tag).Fahrweg;
            int i = Array.IndexOf(arrFahrweg, node.Tag);
            int j = i + iRichtung;
            // Moves past either end are ignored: j becomes -1 for the first element or Length for
            // the last. For example, i = 2 with -1 swaps elements 2 and 1 in place and selects
            // index 1.
            if (i >= 0 && j >= 0 && j < arrFahrweg.Length)
            {
                arrFahrweg[i] = arrFahrweg[j];
                arrFahrweg[j] = node.Tag;
                FahrstrasseGeaendert(nodeFs.Name + "Fahrweg", j);
            }
        }

        /// <summary>After a change under a route: refresh the routes and select the node strKey (+ index when not -1).</summary>
        private void FahrstrasseGeaendert(string strKey, int index)
        {
            ESTWRoot.ExistingTeilaufloesungId = null;
            EstwChanged = true;
            UpdateFahrstrassen(false);
            SelectNode(index < 0 ? strKey : strKey + index);
        }

        /// <summary>The node from node up the tree whose object is a T.</summary>
        private static TreeNode GetOwnerNode<T>(TreeNode node) where T : class
        {
            // The node itself counts. Returns null when no node up to the root holds a T.
            while (node != null && !(node.Tag is T))
            {
                node = node.Parent;
            }
            return node;
        }

        /// <summary>arr with obj inserted at index (appended for -1), as an array of elementType.</summary>
        private static Array Einfuegen(ICollection arr, Type elementType, int index, object obj)
        {
            // A null arr gives a one-element array. Index -1 appends; any other index inserts
            // before the element at that position.
            ArrayList lst = arr == null ? new ArrayList() : new ArrayList(arr);
            lst.Insert(index < 0 ? lst.Count : index, obj);
            // The result has the given element type, so the callers' casts to typed arrays
            // succeed; typeof(object) gives object[].
            return lst.ToArray(elementType);
        }

        /// <summary>arr without obj, as an array of the same type.</summary>
        private static Array Entfernen(ICollection arr, object obj)
        {
            // Only the first element equal to obj is removed; if obj is absent, an unchanged copy
            // is returned.
            ArrayList lst = new ArrayList(arr);
            lst.Remove(obj);
            // The element type comes from arr's runtime type, so the callers' casts back to the
            // original array type still hold.
            return lst.ToArray(arr.GetType().GetElementType());
        }

        #endregion
    }
}
