/*
 * Mirrors m_estwRoot in the tree view and shows an edit panel for the selected node. BuildTree
 * adds the root, Einmessen and empty category nodes. UpdateKategorie then fills each category from
 * its ESTWRoot array, read by reflection, matching array elements to child nodes by position
 * through SetNode and SetFolder and trimming any surplus. Routes get fixed sub-folders from
 * UpdateFahrstrasse. A node's icon switches to ICON_FEHLER when validation fails. On selection,
 * BeforeSelect lets the old panel write its pending values, and AfterSelect records the node's
 * Tag, shows the matching panel through GetPanel and Bind, and adds the node to the navigation
 * history.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// The plan tree and the panel of the selected node. Node names follow
    /// ESTWRoot.GetTreeviewStringFRomId: the category key and the index in its array ("Gleis3"); the
    /// partial releases of a route are named "Zug{k}ZugAufloesung{l}" (Rg, BA, MWTF).
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>The object behind the selected tree node.</summary>
        public static object m_objCurrentEditObj;

        /// <summary>Index of Graphics.Fehler32_32, which marks nodes that are not valid (and IDs that resolve to nothing).</summary>
        private const int ICON_FEHLER = 51;

        /// <summary>Graphics' 32×32 icons in the order of the indices IconIndexCreator3232 returns; the ESTW icon follows as 106.</summary>
        private static readonly string[] ms_arrIcons = {
            "Gleis", "Weiche", "Kreuzung", "Kreuzungsweiche", "Drehscheibe", "DreiwegeWeiche", "Schiebebuehne", "Gleissperre",
            "KSSignal", "Hauptsperrsignal", "Hauptsignal", "Gleissperrsignal", "Gleisfreimeldung", "VorsignalAlleinstehend",
            "VorsignalAmMast", "SelbstblockSignal", "Abdruecksignal", "Abfahrtsanzeiger", "Ersatzsignal", "GeschwindigkeitsHauptanzeiger",
            "GeschwindigkeitsVoranzeiger", "Gleiswechselanzeiger", "Vorsichtsignal", "ZentralblockSignal", "Wartezeichen",
            "Zugdeckungssignal", "VorsignalZusatzlicht", "Achszaehler", "Zugnummernfeld", "Prellbock", "Gleiskontakt",
            "ZugstrassenGruppe", "RangierstrassenGruppe", "DWegGruppe", "StwUebergangsGruppe", "ErlaubnisGruppe", "FahrstrDeckungssignal",
            "FahrstrELokSchutz", "FahrstrMittelweichenStartGruppe", "ZentralblockGruppe", "SelbstblockGruppe", "BahnuebergangsGruppe",
            "RichtungswechselGruppe", "RelaisblockGruppe", "Zugstrassen", "Rangierstrassen", "RgstrFahrwegAufloesung",
            "RgstrTeilaufloesung", "ZugstrFahrwegAufloesung", "ZugstrTeilaufloesung", "Blockabschnitt", "Fehler",
            "MittelweichenTeilfahrstr", "LokCmd", "Zg1ONLOKCmd", "Zg1OFFLOKCmd", "Zg2ONLOKCmd", "Zg2OFFLOKCmd", "ZP1LOKCmd",
            "Sound1LOKCmd", "Sound2LOKCmd", "Sound3LOKCmd", "Sound4LOKCmd", "Sound5LOKCmd", "Sound6LOKCmd", "Sound7LOKCmd",
            "Sound8LOKCmd", "Sound9LOKCmd", "Sound10LOKCmd", "UmschalterSchaltmittel", "ImpulsausgabeSchaltmittel", "ZugstrFahrweg",
            "RgstrFahrweg", "BlockabschnittFahrweg", "MittelweichenTeilfahrstrFahrweg", "Flankenschutz", "Durchrutschweg",
            "DurchrutschwegNull", "BlockabschnittFahrwegAufloesung", "BlockabschnittTeilaufloesung",
            "MittelweichenTeilfahrstrFahrwegAufloesung", "MittelweichenTeilfahrstrTeilaufloesung", "HWPorts", "HWDLL", "LOKPort",
            "Einmessen", "Edit", "ZugnummernWeiterschaltung", "Lupenansichten", "BereichsUebersichten", "MonitorbildBahnsteig",
            "MonitorbildBilddatei", "MonitorbildLupenbereich", "MonitorbildText", "MonitorbildUeberfuehrung", "Richtungsanzeiger",
            "RichtungsVoranzeiger", "KSVorsignal", "LOKSicht", "RgstrassenStart", "ZugstrassenStart", "BUESignal", "LOKSichtImGleis",
            "LOKSichtRechtsLinks", "HLsignal", "HLVorsignal" };

        /// <summary>The categories under the root: node key, text, ESTWRoot array, icon.</summary>
        private static readonly string[,] ms_arrKategorien = {
            { "Gleis", "Gleise", "AllGleisgruppen" }, { "Weiche", "Weichen", "AllWeichengruppen" },
            { "Signale", "Signale", "AllSignalgruppen" }, { "Prellbockgruppen", "Prellböcke", "AllPrellbockGruppen" },
            { "Streckengruppen", "Strecken", "AllStreckengruppen" }, { "Bahnuebergang", "Bahnübergänge", "AllBahnuebergangsgruppen" },
            { "Erlaubnisgruppen", "Erlaubnisgruppen", "AllErlaubnisgruppen" }, { "RelaisBlockgruppen", "Relaisblockgruppen", "AllRelaisBlockgruppen" },
            { "Richtungswechselgruppen", "Richtungswechsel", "AllRichtungswechselGruppen" }, { "Gleiskontaktgruppen", "Gleiskontakte", "AllGleiskontakte" },
            { "ZNGruppen", "Zugnummernfelder", "AllZNGruppen" }, { "Fahrstrassenelement", "Fahrstrassengruppen", "AllFahrstrassengruppen" },
            { "Schaltmittel", "Schaltmittel", "AllSchaltmittel" }, { "Gleisfreimeldegruppen", "Gleisfreimeldung", "AllGleisfreimeldegruppen" },
            { "HWPorts", "HW-Ports", "AllHWPorts" }, { "HWDLL", "HW-DLLs", "AllHWDLLs" }, { "LOKPorts", "LOK-Ports", "AllLOKPorts" },
            { "LOKKommando", "LOK-Kommandos", "AllLOKKommando" }, { "Zugstrassen", "Zugstrassen", "AllZugstrassen" },
            { "Rangierstrassen", "Rangierstrassen", "AllRangierstrassen" }, { "Blockabschnitt", "Blockabschnitte", "AllBlockabschnitte" },
            { "MWTF", "Mittelweichenteilfahrstrassen", "AllMittelweichenTeilFahrstrassen" },
            { "ExtFlankenschutz", "Ext. Flankenschutzanforderungen", "All_Ext_FlankenschutzAnforderungen" },
            { "ExtDWeg", "Ext. Durchrutschweganforderungen", "All_Ext_DWegAnforderungen" }, { "Monitorbild", "Monitorbilder", "AllMonitorbilder" } };
        /// <summary>
        /// Parallel to the rows of ms_arrKategorien and indexing ms_arrIcons: Gleis gets 0
        /// ("Gleis"), Signale 10 ("Hauptsignal"), Monitorbild 88 ("Lupenansichten"). The loops in
        /// BuildTree, GetKategorie and UpdateFahrstrassen use this array's Length (25) as the
        /// number of categories, so a new category needs a row in both arrays.
        /// </summary>
        private static readonly int[] ms_arrKategorieIcons = { 0, 1, 10, 29, 40, 41, 35, 43, 42, 30, 28, 31, 69, 12, 82, 83, 84, 53, 44, 45, 50, 52, 75, 76, 88 };
        /// <summary>Categories that ValidateTreeViewBasisgruppen checks: all up to the routes.</summary>
        private const int ANZAHL_BASISGRUPPEN = 18;

        /// <summary>
        /// Turns an object's ID into an index into imageList32, which GetIcon uses for nearly every
        /// node.
        /// </summary>
        private readonly IconIndexCreator3232 m_icons = new IconIndexCreator3232();
        /// <summary>
        /// Fed with each selected node's Name by treeView_AfterSelect; the back and forward menu
        /// items read names from it and hand them to SelectNode.
        /// </summary>
        private readonly TreeviewSelectHistory m_history = new TreeviewSelectHistory(50);
        /// <summary>The panel shown for the selected node, and its CheckValueChanged and SetValuesToObj (null for the EmptyView).</summary>
        private Control m_ctrlPanel;
        /// <summary>
        /// Set together by Bind. ChangeNodeAllowed calls m_fnSetValuesToObj only after
        /// m_fnCheckValueChanged is non-null and returns true, so the two must be null or non-null
        /// as a pair.
        /// </summary>
        private Func<bool> m_fnCheckValueChanged;
        private Action<bool> m_fnSetValuesToObj;
        /// <summary>True while SelectTreeViewNode selects a node the caller has already got leave for.</summary>
        private bool m_bChangeNodeAsked;

        /// <summary>Whether HwPort shows its hint about unreferenced ports.</summary>
        public bool ShowHintHwPorts { get; set; } = true;
        /// <summary>Grid settings of the Monitorbild editor, kept for the session.</summary>
        public bool ShowGrid { get; set; } = true;
        public int Fangbereich { get; set; } = 10;
        public int GridDistanceLupe { get; set; } = 60;
        public int GridVerticalOffsetLupe { get; set; } = 80;
        public int GridDistanceBerue { get; set; } = 60;
        public int GridVerticalOffsetBerue { get; set; } = 80;

        public Form1()
        {
            // Set before InitializeComponent, so the instance is already recorded while the
            // designer code runs.
            m_uniqueInstance = this;
            InitializeComponent();
            // Images are added in array order, so each image index in imageList32 equals the
            // name's index in ms_arrIcons. Each name is looked up as the resource name plus
            // "32_32".
            foreach (string strIcon in ms_arrIcons)
            {
                imageList32.Images.Add((Icon)Graphics.ResourceManager.GetObject(strIcon + "32_32", Graphics.Culture));
            }
            // Appended after the 106 named icons, which gives it index 106; BuildTree and
            // UpdateEstw use that number.
            imageList32.Images.Add(Graphics.ESTW);
            spurGruppenAnsicht.Init(this);
            // With no node, ShowPanel places an EmptyView and Bind clears both delegates and hides
            // the track view. This guarantees that m_ctrlPanel is non-null before any later Bind
            // moves it.
            ShowPanel(null);
            EnableMenus();
        }

        #region Tree

        /// <summary>Builds the tree of m_estwRoot anew: the root, Einmessen and one node per category.</summary>
        private void BuildTree()
        {
            // BeginUpdate and EndUpdate suppress repainting while the nodes are replaced;
            // EndUpdate runs whether or not an ESTW exists.
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            // With no ESTW loaded, the tree stays empty, and every Update method then returns
            // early because it finds no category node.
            if (EstwExist)
            {
                // The key "ESTW" is what ShowPanel tests to open the metadata panel.
                TreeNode root = treeView.Nodes.Add("ESTW", m_estwRoot.Name, 106, 106);
                root.Tag = m_estwRoot;
                // Einmessen is the root's first child; UpdateEstw relies on this when it reads
                // root.Nodes[0].
                root.Nodes.Add("Einmessen", "Einmessen", 85, 85).Tag = m_estwRoot.Einmessen;
                for (int k = 0; k < ms_arrKategorieIcons.Length; k++)
                {
                    // Category nodes are created empty and named by their key. PruefeAlles fills
                    // them, and UpdateKategorie finds them again by that name.
                    root.Nodes.Add(ms_arrKategorien[k, 0], ms_arrKategorien[k, 1], ms_arrKategorieIcons[k], ms_arrKategorieIcons[k]);
                }
                root.Expand();
                // Fills and validates all categories now that their nodes exist.
                PruefeAlles();
            }
            treeView.EndUpdate();
            EnableMenus();
        }

        /// <summary>Refreshes and validates every node.</summary>
        private void PruefeAlles()
        {
            // Covers every category: indices 0–17 through ValidateTreeViewBasisgruppen, 18–23
            // through UpdateFahrstrassen, and 24 (Monitorbild) through UpdateMonitorbilder, all
            // with validation.
            UpdateEstw();
            ValidateTreeViewBasisgruppen();
            UpdateFahrstrassen(true);
            UpdateMonitorbilder();
        }

        /// <summary>Brings the nodes of one category in line with its array, reusing the nodes that exist so the selection stays.</summary>
        private void UpdateKategorie(string strKey, bool bValidate)
        {
            int k = GetKategorie(strKey);
            // Searches the whole tree and uses the first node with that name as the category node.
            TreeNode[] arrCat = treeView.Nodes.Find(strKey, true);
            // Nothing is done before BuildTree has run or when no ESTW is loaded.
            if (!EstwExist || arrCat.Length == 0)
            {
                return;
            }
            treeView.BeginUpdate();
            try
            {
                // A null array counts as empty, so Trim then removes every child of the category.
                IList arr = GetArray(k);
                int n = arr == null ? 0 : arr.Count;
                for (int i = 0; i < n; i++)
                {
                    // Child i is named key plus index, for example "Zugstrassen2" for the third
                    // route. UpdateFahrstrassenliste selects by this name, and UpdateFahrstrasse
                    // builds the names of sub-nodes from it.
                    TreeNode node = SetNode(arrCat[0].Nodes, i, strKey + i, arr[i], m_estwRoot, bValidate);
                    if (arr[i] is IFahrstrasse)
                    {
                        UpdateFahrstrasse(node, (IFahrstrasse)arr[i], bValidate);
                    }
                    else if (arr[i] is ESTWRootExt_FlankenschutzAnforderung)
                    {
                        // An external request gets one child per element, named for example
                        // "ExtFlankenschutz0_1" for element 1 of request 0.
                        SetNodes(node.Nodes, 0, node.Name + "_", ((ESTWRootExt_FlankenschutzAnforderung)arr[i]).Flankenschutz, arr[i], bValidate);
                    }
                    else if (arr[i] is ESTWRootExt_DWegAnforderung)
                    {
                        SetNodes(node.Nodes, 0, node.Name + "_", ((ESTWRootExt_DWegAnforderung)arr[i]).Fahrweg, arr[i], bValidate);
                    }
                }
                // Removes nodes left over from a longer array. When a category shrinks from 5 to 4
                // elements, node 4 is dropped and nodes 0–3 are overwritten in place.
                Trim(arrCat[0].Nodes, n);
            }
            catch (Exception ex)
            {
                // An exception ends the update for this category only. It is shown only when
                // ms_bShowUpdateErrorMessageBox is set and otherwise swallowed, and EndUpdate
                // still runs.
                if (ms_bShowUpdateErrorMessageBox)
                {
                    MessageBox.Show(ex.Message, "Fehler beim Aktualisieren", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                treeView.EndUpdate();
            }
        }

        /// <summary>The sub-nodes of a route: Fahrweg, Teilauflösungen, Flankenschutz, Durchrutschwege (Zugstrasse) and ZN-Weiterschaltung.</summary>
        private void UpdateFahrstrasse(TreeNode node, IFahrstrasse fs, bool bValidate)
        {
            // The route node's name, for example "Zugstrassen3", is the prefix for all sub-folder
            // and element names.
            string strKey = node.Name;
            // This prefix builds the Teilauflösung names. Any IFahrstrasse that is not a Zug, Rg
            // or BA route is treated as MWTF.
            string strTa = fs is ESTWRootZugstrasse ? "Zug" : fs is ESTWRootRangierstrasse ? "Rg" : fs is ESTWRootBlockabschnitt ? "BA" : "MWTF";
            // 71–74 are the Fahrweg icons ZugstrFahrweg, RgstrFahrweg, BlockabschnittFahrweg and
            // MittelweichenTeilfahrstrFahrweg.
            int iIcon = fs is ESTWRootZugstrasse ? 71 : fs is ESTWRootRangierstrasse ? 72 : fs is ESTWRootBlockabschnitt ? 73 : 74;
            // Folder 0 is "Fahrweg". Its name ends in "Fahrweg", which ShowPanel checks on the
            // parent before it opens the Fahrwegelement panel; the elements are named, for
            // example, "Zugstrassen3Fahrweg0".
            SetNodes(SetFolder(node.Nodes, 0, strKey + "Fahrweg", "Fahrweg", iIcon).Nodes, 0, strKey + "Fahrweg", fs.Fahrweg, fs, bValidate);
            // Folder 1, whose icon follows the route kind: 71→49 ZugstrTeilaufloesung, 72→47
            // RgstrTeilaufloesung, 73→79 BlockabschnittTeilaufloesung, 74→81
            // MittelweichenTeilfahrstrTeilaufloesung.
            TreeNode nodeTa = SetFolder(node.Nodes, 1, strKey + "Teilaufloesungen", "Teilauflösungen", iIcon == 71 ? 49 : iIcon == 72 ? 47 : iIcon == 73 ? 79 : 81);
            object[] arrTa = fs.FahrwegaufloesungProperty;
            int n = arrTa == null ? 0 : arrTa.Length;
            for (int l = 0; l < n; l++)
            {
                // Uses node.Index, the route's position in its category, instead of the node name.
                // For route 3 and l = 1 the name is "Zug3ZugAufloesung1".
                SetNode(nodeTa.Nodes, l, strTa + node.Index + strTa + "Aufloesung" + l, arrTa[l], fs, bValidate);
            }
            Trim(nodeTa.Nodes, n);
            // Folder 2 holds the flank protection elements, named, for example,
            // "Zugstrassen3Flankenschutz0".
            SetNodes(SetFolder(node.Nodes, 2, strKey + "Flankenschutz", "Flankenschutz", 75).Nodes, 0, strKey + "Flankenschutz", fs.Flankenschutz, fs, bValidate);
            // c counts the folders. The Durchrutschwege folder takes index 3 only for a Zugstrasse
            // with AllDWege, so ZN-Weiterschaltung ends up at 3 or 4.
            int c = 3;
            ESTWRootZugstrasse zs = fs as ESTWRootZugstrasse;
            if (zs != null && zs.AllDWege != null)
            {
                TreeNode nodeDw = SetFolder(node.Nodes, c++, strKey + "DWege", "Durchrutschwege", 76);
                int d = 0;
                // Durchrutschweg0 comes first when present, and d shifts the others. With it and
                // two Durchrutschwege the nodes are DWegNull, DWeg0 and DWeg1, and d ends at 3.
                if (zs.AllDWege.Durchrutschweg0 != null)
                {
                    SetNode(nodeDw.Nodes, d++, strKey + "DWegNull", zs.AllDWege.Durchrutschweg0, fs, bValidate);
                }
                ESTWRootZugstrasseAllDWegeDurchrutschweg[] arrDw = zs.AllDWege.Durchrutschweg;
                for (int i = 0; arrDw != null && i < arrDw.Length; i++)
                {
                    TreeNode nodeD = SetNode(nodeDw.Nodes, d++, strKey + "DWeg" + i, arrDw[i], fs, bValidate);
                    // Each overlap's elements hang below it and are named, for example,
                    // "Zugstrassen3DWeg0_0". ShowPanel reads this parent's Tag as the IDWeg of an
                    // element.
                    SetNodes(nodeD.Nodes, 0, nodeD.Name + "_", arrDw[i].Items, arrDw[i], bValidate);
                }
                Trim(nodeDw.Nodes, d);
            }
            // SetFolder clears the Tag, so the route is set afterwards. ShowPanel finds this
            // folder by the name suffix before it tests for IFahrstrasse and passes the route to
            // the ZN panel.
            SetFolder(node.Nodes, c++, strKey + "ZNWeiterschaltung", "ZN-Weiterschaltung", 87).Tag = fs;
            // When a route loses its overlaps, c drops from 5 to 4. The ZN folder then takes slot
            // 3, where SetFolder clears the old Durchrutschwege children because the name differs,
            // and the old slot 4 is removed here.
            Trim(node.Nodes, c);
        }

        /// <summary>One node per element of arr (route elements, flank protection, overlap elements), from index i on.</summary>
        private void SetNodes(TreeNodeCollection nodes, int i, string strKey, object[] arr, object enclosing, bool bValidate)
        {
            // A null array gives no nodes, so the surplus from index i on is removed.
            int n = arr == null ? 0 : arr.Length;
            for (int l = 0; l < n; l++)
            {
                // Node positions start at i while the name suffix starts at 0. For i = 0 and three
                // elements, nodes 0–2 are named strKey+"0" to strKey+"2".
                SetNode(nodes, i + l, strKey + l, arr[l], enclosing, bValidate);
            }
            Trim(nodes, i + n);
        }

        /// <summary>
        /// Sets node i of nodes to obj: name, text and icon. With bValidate the icon is the error icon when
        /// obj.IsValid(enclosing) fails; without, a node that still shows the same object keeps its error icon.
        /// </summary>
        private TreeNode SetNode(TreeNodeCollection nodes, int i, string strName, object obj, object enclosing, bool bValidate)
        {
            // Reuses the node at position i when it exists; otherwise the node is appended with
            // the name as its key.
            TreeNode node = i < nodes.Count ? nodes[i] : nodes.Add(strName);
            int iIcon = GetIcon(obj, enclosing);
            IValidate val = obj as IValidate;
            // Without validation, the error icon survives only while the same object stays at this
            // position, because Tag is compared by reference. A different object moving into the
            // slot gets its normal icon.
            if ((bValidate && val != null && !val.IsValid(enclosing)) || (!bValidate && node.Tag == obj && node.ImageIndex == ICON_FEHLER))
            {
                iIcon = ICON_FEHLER;
            }
            node.Name = strName;
            // The enclosing object is passed on so that element texts can shorten their type name
            // by the owner's type name.
            node.Text = GetText(obj, enclosing);
            node.Tag = obj;
            node.ImageIndex = node.SelectedImageIndex = iIcon;
            return node;
        }

        /// <summary>A node without an object of its own, such as the Fahrweg of a route.</summary>
        private static TreeNode SetFolder(TreeNodeCollection nodes, int i, string strName, string strText, int iIcon)
        {
            TreeNode node = i < nodes.Count ? nodes[i] : nodes.Add(strName);
            // A different name means this slot held another folder before. Its children are
            // cleared so that sub-nodes of another kind do not remain below the new folder.
            if (node.Name != strName)
            {
                node.Nodes.Clear();
            }
            node.Name = strName;
            node.Text = strText;
            // A folder has no object of its own, so it can only be dragged once a caller sets its
            // Tag, as the ZN-Weiterschaltung folder does. ShowPanel shows the EmptyView for it.
            node.Tag = null;
            node.ImageIndex = node.SelectedImageIndex = iIcon;
            return node;
        }

        private static void Trim(TreeNodeCollection nodes, int n)
        {
            // Removes at index n until exactly n nodes remain, so nodes 0..n-1 stay untouched; n =
            // 0 clears the collection.
            while (nodes.Count > n)
            {
                nodes.RemoveAt(n);
            }
        }

        /// <summary>The index of the category with the given key, -1 if none.</summary>
        private static int GetKategorie(string strKey)
        {
            // Linear search over the category keys in column 0 of ms_arrKategorien.
            for (int k = 0; k < ms_arrKategorieIcons.Length; k++)
            {
                if (ms_arrKategorien[k, 0] == strKey)
                {
                    return k;
                }
            }
            return -1;
        }

        /// <summary>The ESTWRoot array of category k.</summary>
        private static IList GetArray(int k)
        {
            // Reads the property named in column 2 by reflection. Arrays implement IList, so the
            // typed array is returned as it is.
            return (IList)typeof(ESTWRoot).GetProperty(ms_arrKategorien[k, 2]).GetValue(m_estwRoot, null);
        }

        private static void SetArray(int k, IList arr)
        {
            // The property is found by the same name column as in GetArray.
            System.Reflection.PropertyInfo prop = typeof(ESTWRoot).GetProperty(ms_arrKategorien[k, 2]);
            ArrayList lst = new ArrayList(arr);
            // ArrayList.ToArray(Type) creates an array of the property's element type, for example
            // ESTWRootGleisgruppe[], which the property setter needs. This relies on the property
            // type being an array.
            prop.SetValue(m_estwRoot, lst.ToArray(prop.PropertyType.GetElementType()), null);
        }

        /// <summary>"[ID] Name"; an element of a route shows its kind and the element it refers to.</summary>
        private static string GetText(object obj, object enclosing)
        {
            string strRef = GetRef(obj);
            // Elements of routes, flank protection and overlaps are shown by kind and target
            // instead of by ID and name.
            if (strRef != null || obj is IFahrwegelement || obj is IFlankenschutz || obj is IDurchrutschwegelement)
            {
                string strTyp = obj.GetType().Name;
                // When the element's type name starts with the enclosing type's name, only the
                // remainder is kept. With an enclosing type "A" and an element type "AB", the kind
                // shown is "B".
                if (strTyp.StartsWith(enclosing.GetType().Name))
                {
                    strTyp = strTyp.Substring(enclosing.GetType().Name.Length);
                }
                // A resolvable target is shown in its own "[ID] Name" form. An unresolved target
                // shows the raw ID, and a null reference leaves just the kind and a space.
                object objRef = strRef == null ? null : m_estwRoot.GetObjFRomId(strRef);
                return strTyp + " " + (objRef != null ? GetText(objRef, m_estwRoot) : strRef);
            }
            IUniqueID id = obj as IUniqueID;
            IUniqueName name = obj as IUniqueName;
            // Monitorbild gets the "[ID] " prefix by its own ID property, alongside objects that
            // implement IUniqueID.
            string strText = id != null ? "[" + id.ID + "] " : obj is ESTWRootMonitorbild ? "[" + ((ESTWRootMonitorbild)obj).ID + "] " : "";
            if (obj is IAufloesung)
            {
                // A partial release shows only its ID in brackets, without a trailing space,
                // followed by any name.
                strText = "[" + ((IAufloesung)obj).ID + "]";
            }
            // ESTWRootHWDLL supplies its name directly when it is not an IUniqueName; otherwise
            // nothing follows the prefix.
            return strText + (name != null ? name.Name : obj is ESTWRootHWDLL ? ((ESTWRootHWDLL)obj).Name : "");
        }

        /// <summary>The ID a route, flank or overlap element refers to.</summary>
        private static string GetRef(object obj)
        {
            if (obj is IFahrwegelement) return ((IFahrwegelement)obj).Value;
            if (obj is IFlankenschutz) return ((IFlankenschutz)obj).Value;
            if (obj is IDurchrutschwegelement) return ((IDurchrutschwegelement)obj).Value;
            return null;
        }

        /// <summary>The icon index IconIndexCreator3232 gives the object (for route elements, the element they refer to).</summary>
        private int GetIcon(object obj, object enclosing)
        {
            // An element takes the icon of the object it refers to. If that lookup yields null,
            // none of the type tests below match and ICON_FEHLER is returned.
            string strRef = GetRef(obj);
            if (strRef != null)
            {
                obj = m_estwRoot.GetObjFRomId(strRef);
            }
            IUniqueID uid = obj as IUniqueID;
            string id = uid != null ? uid.ID : null;
            if (obj is ESTWRootSignalgruppe) return m_icons.CreateIndexFromSignalId(id);
            if (obj is ESTWRootWeichengruppe) return m_icons.CreateIndexFromWeichenGruppenId(id);
            if (obj is ESTWRootGleisgruppe) return m_icons.CreateIndexFromGleisgruppenId(id);
            if (obj is ESTWRootStreckengruppe) return m_icons.CreateIndexFromStreckengruppenId(id);
            if (obj is ESTWRootBahnuebergangsgruppe) return m_icons.CreateIndexFromBahnuebergangId(id);
            if (obj is ESTWRootErlaubnisgruppe) return m_icons.CreateIndexFromErlaubnisId(id);
            if (obj is ESTWRootRelaisBlockgruppe) return m_icons.CreateIndexFromRelaisBlockgruppenId(id);
            if (obj is ESTWRootRichtungswechselgruppe) return m_icons.CreateIndexFromRichtungswechselgruppenId(id);
            if (obj is ESTWRootGleiskontakt) return m_icons.CreateIndexFromGleiskontaktgruppenId(id);
            if (obj is ESTWRootZNGruppe) return m_icons.CreateIndexFromZnGruppenId(id);
            if (obj is ESTWRootFahrstrassengruppe) return m_icons.CreateIndexFromFahrstrassenelementId(id);
            if (obj is ESTWRootPrellbockgruppe) return m_icons.CreateIndexFromPrellbockgruppenId(id);
            if (obj is ESTWRootSchaltmittel) return m_icons.CreateIndexFromSchaltmittelId(id);
            if (obj is ESTWRootGleisfreimeldegruppe) return m_icons.CreateIndexFromGleisfreimeldegruppenId(id);
            if (obj is ESTWRootHWPortGruppe) return m_icons.CreateIndexFromHwPortsId(id);
            if (obj is ESTWRootHWDLL) return m_icons.CreateIndexFromHwdllid(id);
            if (obj is ESTWRootLOKPortGruppe) return m_icons.CreateIndexFromLokPortsId(((ESTWRootLOKPortGruppe)obj).ID);
            if (obj is ESTWRootLOKkommando) return m_icons.CreateIndexFromLokKommandoId(id);
            if (obj is ESTWRootMonitorbild) return m_icons.CreateIndexFromMonitorbildId(((ESTWRootMonitorbild)obj).ID);
            // The icon of a partial release depends on its owning route, passed as enclosing, and
            // on its Restaufloesung flag.
            if (obj is IAufloesung) return m_icons.CreateIndexFromTeilaufloesungId(((IAufloesung)obj).ID, enclosing, ((IAufloesung)obj).Restaufloesung);
            // Fixed indices into ms_arrIcons: 44 Zugstrassen, 45 Rangierstrassen, 50
            // Blockabschnitt, 52 MittelweichenTeilfahrstr.
            if (obj is ESTWRootZugstrasse) return 44;
            if (obj is ESTWRootRangierstrasse) return 45;
            if (obj is ESTWRootBlockabschnitt) return 50;
            if (obj is ESTWRootMittelweichenTeilFahrstrasse) return 52;
            if (obj is ESTWRootExt_FlankenschutzAnforderung) return 75;
            // Tested before IDWeg, so Durchrutschweg0 keeps 77 (DurchrutschwegNull) even if it is
            // also an IDWeg; other overlaps get 76.
            if (obj is ESTWRootZugstrasseAllDWegeDurchrutschweg0) return 77;
            if (obj is IDWeg) return 76;
            // Any object type not listed above falls back to the error icon.
            return ICON_FEHLER;
        }

        /// <summary>The first object from node up the tree that is a T (the route or overlap an element belongs to).</summary>
        private static T GetOwner<T>(TreeNode node) where T : class
        {
            TreeNode nodeOwner = GetOwnerNode<T>(node);
            return nodeOwner == null ? null : (T)nodeOwner.Tag;
        }

        /// <summary>Selects the node with the given name; false if there is none.</summary>
        private bool SelectNode(string strKey)
        {
            // A null key yields no match and returns false, so a history or lookup that gives
            // nothing leaves the selection unchanged.
            TreeNode[] nodes = strKey == null ? new TreeNode[0] : treeView.Nodes.Find(strKey, true);
            if (nodes.Length > 0)
            {
                // Setting SelectedNode raises BeforeSelect and AfterSelect, so the panel switch
                // and the history entry follow from here.
                treeView.SelectedNode = nodes[0];
            }
            return nodes.Length > 0;
        }

        #endregion

        #region Members the panels call

        /// <summary>Jumps to the node of the element with the given ID.</summary>
        public void SelectTreeView(string strId)
        {
            // The element ID is turned into a node name in the ESTWRoot format, for example
            // "Gleis3".
            if (EstwExist && !string.IsNullOrEmpty(strId))
            {
                SelectNode(m_estwRoot.GetTreeviewStringFRomId(strId));
            }
        }

        /// <summary>As SelectTreeView; with bAskChange false the caller has already asked ChangeNodeAllowed.</summary>
        public void SelectTreeViewNode(string strId, bool bAskChange)
        {
            // The selection events run synchronously inside SelectTreeView, so BeforeSelect sees
            // the flag only for this one selection. It is reset afterwards so that later user
            // selections ask again.
            m_bChangeNodeAsked = !bAskChange;
            SelectTreeView(strId);
            m_bChangeNodeAsked = false;
        }

        /// <summary>
        /// Asks the shown panel about unapplied values before its node is left; if the user takes them
        /// over they are written (with bGuiUpdate the tree shows them at once). Leaving is then allowed.
        /// </summary>
        public bool ChangeNodeAllowed(bool bGuiUpdate)
        {
            // Pending values are written before the panel changes. The method always returns true,
            // so treeView_BeforeSelect never cancels the selection.
            if (m_fnCheckValueChanged != null && m_fnCheckValueChanged())
            {
                m_fnSetValuesToObj(bGuiUpdate);
            }
            return true;
        }

        public void UpdateEstw()
        {
            // Requires BuildTree to have created the root and Einmessen nodes.
            if (EstwExist && treeView.Nodes.Count > 0)
            {
                TreeNode root = treeView.Nodes[0];
                root.Text = m_estwRoot.Name;
                // 106 is the ESTW icon appended in the constructor.
                root.ImageIndex = root.SelectedImageIndex = m_estwRoot.IsValid(m_estwRoot) ? 106 : ICON_FEHLER;
                TreeNode nodeEinmessen = root.Nodes[0];
                nodeEinmessen.Tag = m_estwRoot.Einmessen;
                // A missing Einmessen object shows the normal icon 85 (Einmessen); only an
                // Einmessen that fails validation gets the error icon.
                nodeEinmessen.ImageIndex = nodeEinmessen.SelectedImageIndex = m_estwRoot.Einmessen != null && !m_estwRoot.Einmessen.IsValid(m_estwRoot) ? ICON_FEHLER : 85;
            }
        }

        /// <summary>Re-validates the nodes of all groups (every category up to the routes).</summary>
        public void ValidateTreeViewBasisgruppen()
        {
            // k runs from 0 to 17, from Gleis to LOK-Kommandos; the routes start at index 18.
            for (int k = 0; k < ANZAHL_BASISGRUPPEN; k++)
            {
                UpdateKategorie(ms_arrKategorien[k, 0], true);
            }
        }

        /// <summary>Rebuilds the nodes of all routes and external requests; bValidate checks them too.</summary>
        public void UpdateFahrstrassen(bool bValidate)
        {
            // k runs from 18 to 23: Zugstrassen, Rangierstrassen, Blockabschnitt, MWTF,
            // ExtFlankenschutz and ExtDWeg. The final category, Monitorbild, is left to
            // UpdateMonitorbilder.
            for (int k = ANZAHL_BASISGRUPPEN; k < ms_arrKategorieIcons.Length - 1; k++)
            {
                UpdateKategorie(ms_arrKategorien[k, 0], bValidate);
            }
        }

        /// <summary>
        /// These rebuild without validation, so a route keeps its error icon only while its node
        /// still shows the same object.
        /// </summary>
        public void UpdateZugstrassen(bool bSelect, int index) { UpdateFahrstrassenliste("Zugstrassen", bSelect, index); }
        public void UpdateRangierstrassen(bool bSelect, int index) { UpdateFahrstrassenliste("Rangierstrassen", bSelect, index); }
        public void UpdateBlockabschnitte(bool bSelect, int index) { UpdateFahrstrassenliste("Blockabschnitt", bSelect, index); }
        public void UpdateMittelweichenteilfahrstrassen(bool bSelect, int index) { UpdateFahrstrassenliste("MWTF", bSelect, index); }

        private void UpdateFahrstrassenliste(string strKey, bool bSelect, int index)
        {
            UpdateKategorie(strKey, false);
            if (bSelect)
            {
                // Selects by the name UpdateKategorie gave the node. For "Zugstrassen" and index 2
                // this is "Zugstrassen2", the third route.
                SelectNode(strKey + index);
            }
        }

        /// <summary>
        /// Each of these updates one category by its key and validates every node in it.
        /// </summary>
        public void UpdateSignalgruppen() { UpdateKategorie("Signale", true); }
        public void UpdateWeichengruppen() { UpdateKategorie("Weiche", true); }
        public void UpdateGleisgruppen() { UpdateKategorie("Gleis", true); }
        public void UpdateStreckengruppen() { UpdateKategorie("Streckengruppen", true); }
        public void UpdateBahnuebergangsgruppen() { UpdateKategorie("Bahnuebergang", true); }
        public void UpdateErlaubnisgruppen() { UpdateKategorie("Erlaubnisgruppen", true); }
        public void UpdateRelaisblockgruppen() { UpdateKategorie("RelaisBlockgruppen", true); }
        public void UpdateRichtungswechselgruppen() { UpdateKategorie("Richtungswechselgruppen", true); }
        public void UpdateGleiskontaktgruppen() { UpdateKategorie("Gleiskontaktgruppen", true); }
        public void UpdateZugnummerngruppen() { UpdateKategorie("ZNGruppen", true); }
        public void UpdateFahrstrassengruppen() { UpdateKategorie("Fahrstrassenelement", true); }
        public void UpdateGleisfreimeldegruppen() { UpdateKategorie("Gleisfreimeldegruppen", true); }
        public void UpdateHwPorts() { UpdateKategorie("HWPorts", true); }
        public void UpdateHwdlLs() { UpdateKategorie("HWDLL", true); }
        public void UpdateMonitorbilder() { UpdateKategorie("Monitorbild", true); }

        /// <summary>SpurGruppenAnsicht redraws: wait cursor until UpdateEnde.</summary>
        public void UpdateLaeuft()
        {
            // Paired with UpdateEnde, which restores the default cursor.
            Cursor = Cursors.WaitCursor;
        }

        public void UpdateEnde()
        {
            Cursor = Cursors.Default;
        }

        #endregion

        #region Selection and panels

        private void treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Skipped while SelectTreeViewNode is running, because its caller has already dealt
            // with the pending values.
            if (!m_bChangeNodeAsked)
            {
                e.Cancel = !ChangeNodeAllowed(true);
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Folder nodes put null here, since their Tag is null (apart from the
            // ZN-Weiterschaltung folder).
            m_objCurrentEditObj = e.Node.Tag;
            ShowPanel(e.Node);
            // The node name is stored as the key, so the back and forward menu items can find the
            // node again through SelectNode.
            m_history.AddForwardNavigation(e.Node.Name, e.Node.FullPath);
        }

        /// <summary>The panels and the track view accept the dropped element itself.</summary>
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            // Folder nodes without a Tag cannot be dragged; the drag data is the model object, not
            // the node.
            if (node != null && node.Tag != null)
            {
                treeView.DoDragDrop(node.Tag, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
            }
        }

        private void menuItemZurueck_Click(object sender, EventArgs e)
        {
            // Reselecting through the history raises AfterSelect again, which hands the name back
            // to m_history.
            SelectNode(m_history.BackwardNavigation());
        }

        private void menuItemVor_Click(object sender, EventArgs e)
        {
            SelectNode(m_history.ForewardNavigation());
        }

        private void menuItemPruefen_Click(object sender, EventArgs e)
        {
            PruefeAlles();
        }

        /// <summary>
        /// Shows the panel of the node with Init(this) and SetObjRef(obj); the group panels bind the
        /// SpurGruppenAnsicht themselves. Nodes without an editor get the EmptyView.
        /// </summary>
        private void ShowPanel(TreeNode node)
        {
            // A null node falls through every test to the EmptyView branch.
            object obj = node == null ? null : node.Tag;
            string strName = node == null ? "" : node.Name;
            labelEditObjectType.Text = node == null ? "" : node.Text;
            // The tests run in order. Name tests come first because the ESTW root, Einmessen and
            // the ZN folder (whose Tag is the route, an IFahrstrasse) would otherwise match a type
            // test. The group panels pass true to Bind, so the track view stays visible below
            // them.
            if (strName == "ESTW") { EstwMetadaten p = GetPanel<EstwMetadaten>(); p.Init(this); p.SetObjRef(m_estwRoot); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (strName == "Einmessen") { Einmessen p = GetPanel<Einmessen>(); p.Init(this); p.SetObjRef(m_estwRoot); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (strName.EndsWith("ZNWeiterschaltung")) { ZugnummernWeiterschaltung p = GetPanel<ZugnummernWeiterschaltung>(); p.Init(this); p.SetObjRef((IZugnummerWeiterschaltung)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is ESTWRootSignalgruppe) { Signalgruppe p = GetPanel<Signalgruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootWeichengruppe) { Weichengruppe p = GetPanel<Weichengruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootGleisgruppe) { Gleisgruppe p = GetPanel<Gleisgruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootStreckengruppe) { Streckengruppe p = GetPanel<Streckengruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootBahnuebergangsgruppe) { Bahnuebergangsgruppe p = GetPanel<Bahnuebergangsgruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootErlaubnisgruppe) { Erlaubnisgruppe p = GetPanel<Erlaubnisgruppe>(); p.Init(this); p.SetObjRef((IUniqueID)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootRelaisBlockgruppe) { Relaisblockgruppe p = GetPanel<Relaisblockgruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootRichtungswechselgruppe) { Richtungswechselgruppe p = GetPanel<Richtungswechselgruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootGleiskontakt) { Gleiskontaktgruppe p = GetPanel<Gleiskontaktgruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootZNGruppe) { Zugnummerngruppe p = GetPanel<Zugnummerngruppe>(); p.Init(this); p.SetObjRef((IUniqueID)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootFahrstrassengruppe) { Fahrstrassengruppe p = GetPanel<Fahrstrassengruppe>(); p.Init(this); p.SetObjRef((IIconSelection)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, true); }
            else if (obj is ESTWRootGleisfreimeldegruppe) { Gleisfreimeldung p = GetPanel<Gleisfreimeldung>(); p.Init(this); p.SetObjRef((IUniqueID)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is ESTWRootHWPortGruppe) { HwPort p = GetPanel<HwPort>(); p.Init(this); p.SetObjRef((IUniqueID)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is ESTWRootHWDLL) { Hwdll p = GetPanel<Hwdll>(); p.Init(this); p.SetObjRef((IUniqueID)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is ESTWRootMonitorbild) { Monitorbild p = GetPanel<Monitorbild>(); p.Init(this); p.SetObjRef((IMonitorbild)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is IFahrstrasse) { Fahrstrasse p = GetPanel<Fahrstrasse>(); p.Init(this); p.SetObjRef((IFahrstrasse)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is IAufloesung) { Fahrwegaufloesung p = GetPanel<Fahrwegaufloesung>(); p.Init(this); p.SetObjRef((IAufloesung)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is IFahrwegelement && node.Parent.Name.EndsWith("Fahrweg")) { Fahrwegelement p = GetPanel<Fahrwegelement>(); p.Init(this); p.SetObjRef((IFahrwegelement)obj, GetOwner<IUniqueID>(node.Parent).ID); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is IFlankenschutz) { Flankenschutz p = GetPanel<Flankenschutz>(); p.Init(this); p.SetObjRef((IFlankenschutz)obj, GetOwner<IUniqueID>(node.Parent).ID); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is IDurchrutschwegelement) { Durchrutschwegelement p = GetPanel<Durchrutschwegelement>(); p.Init(this); p.SetObjRef((IDurchrutschwegelement)obj, GetOwner<IUniqueID>(node.Parent).ID, (IDWeg)node.Parent.Tag); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is ESTWRootExt_FlankenschutzAnforderung) { ExtFlankenschutz p = GetPanel<ExtFlankenschutz>(); p.Init(this); p.SetObjRef((ESTWRootExt_FlankenschutzAnforderung)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else if (obj is IDWeg) { Durchrutschweg p = GetPanel<Durchrutschweg>(); p.Init(this); p.SetObjRef((IDWeg)obj); Bind(p.CheckValueChanged, p.SetValuesToObj, false); }
            else
            {
                // Prellbock and Schaltmittel have no editor, only their place in the track plan.
                GetPanel<EmptyView>();
                // Prellbock and Schaltmittel show the track view with their object. Every other
                // object without an editor hides the track view, and its reference is cleared.
                bool bSpurplan = obj is ESTWRootPrellbockgruppe || obj is ESTWRootSchaltmittel;
                spurGruppenAnsicht.SetParent(null);
                spurGruppenAnsicht.SetObjRef(bSpurplan ? (IIconSelection)obj : null);
                Bind(null, null, bSpurplan);
            }
        }

        /// <summary>The shown panel if it is a T, else a new T in its place.</summary>
        private T GetPanel<T>() where T : Control, new()
        {
            // A panel of the same type is reused for the next node of that type. Init and
            // SetObjRef must therefore reset all its fields.
            T p = m_ctrlPanel as T;
            if (p == null)
            {
                if (m_ctrlPanel != null)
                {
                    // A panel of another type is removed and disposed before the new one is added,
                    // so only one edit panel is ever inside panelEdit.
                    panelEdit.Controls.Remove(m_ctrlPanel);
                    m_ctrlPanel.Dispose();
                }
                p = new T();
                m_ctrlPanel = p;
                panelEdit.Controls.Add(p);
            }
            return p;
        }

        /// <summary>Keeps the panel's CheckValueChanged and SetValuesToObj and places the SpurGruppenAnsicht under it.</summary>
        private void Bind(Func<bool> fnCheckValueChanged, Action<bool> fnSetValuesToObj, bool bSpurplan)
        {
            m_fnCheckValueChanged = fnCheckValueChanged;
            m_fnSetValuesToObj = fnSetValuesToObj;
            // The track view is detached and cleared only when it was showing, so hiding it twice
            // does no extra work.
            if (!bSpurplan && spurGruppenAnsicht.Visible)
            {
                spurGruppenAnsicht.SetParent(null);
                spurGruppenAnsicht.SetObjRef(null);
            }
            // The scroll position is reset first, so that Point.Empty below is the panel's true
            // top-left and not an offset into a scrolled area.
            panelEdit.AutoScrollPosition = Point.Empty;
            m_ctrlPanel.Location = Point.Empty;
            // The track view sits directly below the edit panel, at the panel's height.
            spurGruppenAnsicht.Location = new Point(0, m_ctrlPanel.Height);
            spurGruppenAnsicht.Visible = bSpurplan;
        }

        #endregion
    }
}
