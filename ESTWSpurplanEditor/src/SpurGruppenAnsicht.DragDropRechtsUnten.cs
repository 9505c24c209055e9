/*
 * Handles two mouse actions on the track-group view. Dropping an element on the lower-right
 * picture box links it into the lower-right connection slot of the referenced switch group
 * (m_objRef) or level-crossing group, after first disconnecting whatever that slot held.
 * Double-clicking the upper-left picture box moves the upper-left neighbour's link to m_objRef
 * into another of that neighbour's connection slots. Both handlers change the shared model objects
 * in place and end with Actualize to redraw. After a drop, m_strRemovedId carries the ID of any
 * disconnected partner to the final tree selection and is then cleared.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : System.Windows.Forms.UserControl
    {
        #region Events
        #region Gleis DnD Events
         /// <summary>
         /// Several guards must all pass before the model changes: a usable dropped object, a
         /// supported data type, a supported current edit object, the Link effect and a parent
         /// control. Whichever guard fails, the tree validation, the Actualize call and the tree
         /// selection at the end still run.
         /// </summary>
         private void pictureBoxRechtsUnten_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first format on offer is read. If the object stored under it does not
            // implement IUniqueID, obj stays null and nothing is linked.
            var formats = e.Data.GetFormats();
            IUniqueID obj = e.Data.GetData(formats[0]) as IUniqueID;
            if (obj != null)
            {
                // Two separate checks, both over the same nine element types. The drag data must
                // be present as one of them, and Form1.m_objCurrentEditObj must also be one of
                // them. The first check looks at every format, not only formats[0] from which obj
                // was taken.
                if ((e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)) ||
                       e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)) ||
                       e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)) ||
                       e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)) ||
                       e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)) ||
                       e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)) ||
                       e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)) ||
                       e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)) ||
                       e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                       &&
                       (Form1.m_objCurrentEditObj is ESTWRootWeichengruppe ||
                        Form1.m_objCurrentEditObj is ESTWRootGleisgruppe ||
                        Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe ||
                        Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe ||
                        Form1.m_objCurrentEditObj is ESTWRootGleiskontakt ||
                        Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe ||
                        Form1.m_objCurrentEditObj is ESTWRootStreckengruppe ||
                        Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe ||
                        Form1.m_objCurrentEditObj is ESTWRootSchaltmittel))
                {
                    // Only a Link drop changes connections. Drops with any other effect fall
                    // through to the refresh at the end without changing anything.
                    if (e.Effect == DragDropEffects.Link)
                    {
                        // With no parent control there is nothing to flag as changed, so the
                        // linking is skipped as a whole.
                        if (m_parentCtrl != null)
                        {
                            #region Objekte über Link an Weiche oder Bahnübergang verbinden
                           // Only a switch group or a level-crossing group as m_objRef gets a
                           // lower-right link here. For any other m_objRef type the drop changes
                           // nothing.
                           if (m_objRef is ESTWRootWeichengruppe)
                            {
                                ESTWRootWeichengruppe weiche = (ESTWRootWeichengruppe)m_objRef;
                                #region rechts unten
                                // The slot is chosen in this order. Item3rechtsunten uses
                                // NextGruppe3/CP3, linksobenrechtsunten uses NextGruppe4/CP4, a
                                // Dreiwegeweiche uses NextGruppe4/CP4, and Drehscheibe or
                                // Schiebebuehne use NextGruppeSchlitten2/CPSchlitten2. The
                                // Einbaurichtung tests come first, so a Dreiwegeweiche whose
                                // Einbaurichtung is Item3rechtsunten ends up with slot 3, not slot
                                // 4.
                                if (weiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                                {
                                    // A filled slot is cleared on the partner side first. The
                                    // partner is looked up by its stored ID and handed to
                                    // RemoveConnection together with the recorded VerbindungMit.
                                    // If the lookup fails or the partner is not an
                                    // IRemoveNextGruppe, the old entry is simply overwritten
                                    // below.
                                    if (weiche.NextGruppe3 != null && !string.IsNullOrEmpty(weiche.NextGruppe3.Item))
                                    {
                                        var objToRemove = Form1.m_estwRoot.GetObjFRomId(weiche.NextGruppe3.Item) as IRemoveNextGruppe;
                                        if (objToRemove != null)
                                        {
                                            m_form1.RemoveConnection(objToRemove, weiche.NextGruppe3.VerbindungMit);
                                            // Remembers the disconnected partner so that it is
                                            // selected in the tree once the drop finishes.
                                            m_strRemovedId = objToRemove.ID;
                                        }
                                    }
                                    // NextGruppe setzen
                                    weiche.NextGruppe3 = new NextGruppeType();
                                    // The new entry stores the dropped object's ID and an element
                                    // name built from the object's type. VerbindungMit holds what
                                    // AddCpInNextGruppe returns for the lower-right position, the
                                    // dropped object and this switch's CP3.
                                    weiche.NextGruppe3.Item = obj.ID;
                                    weiche.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(obj);
                                    weiche.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechtsUnten, obj, ConnectionPoint.CP3);
                                    // A dropped direction-change group is set to Item1nach2 with
                                    // connector 1 shown. This gives it a fixed orientation
                                    // whichever slot it was linked into.
                                    var ric = obj as ESTWRootRichtungswechselgruppe;
                                    if (ric != null)
                                    {
                                        ric.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                        ric.IsShowConnector1 = true;
                                    }
                                }
                                else if (weiche.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                                {
                                    // Same replace-and-link sequence as for slot 3, but on
                                    // NextGruppe4 with CP4, for switches installed in the
                                    // upper-left to lower-right direction.
                                    if (weiche.NextGruppe4 != null && !string.IsNullOrEmpty(weiche.NextGruppe4.Item))
                                    {
                                        var objToRemove = Form1.m_estwRoot.GetObjFRomId(weiche.NextGruppe4.Item) as IRemoveNextGruppe;
                                        if (objToRemove != null)
                                        {
                                            m_form1.RemoveConnection(objToRemove, weiche.NextGruppe4.VerbindungMit);
                                            m_strRemovedId = objToRemove.ID;
                                        }
                                    }
                                    // NextGruppe setzen
                                    weiche.NextGruppe4 = new NextGruppeType();
                                    weiche.NextGruppe4.Item = obj.ID;
                                    weiche.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(obj);
                                    weiche.NextGruppe4.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechtsUnten, obj, ConnectionPoint.CP4);
                                    var ric = obj as ESTWRootRichtungswechselgruppe;
                                    if (ric != null)
                                    {
                                        ric.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                        ric.IsShowConnector1 = true;
                                    }
                                }
                                else if (weiche.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                                {
                                    // A three-way switch with neither of the two Einbaurichtung
                                    // values above also uses NextGruppe4 and CP4 as its
                                    // lower-right point.
                                    if (weiche.NextGruppe4 != null && !string.IsNullOrEmpty(weiche.NextGruppe4.Item))
                                    {
                                        var objToRemove = Form1.m_estwRoot.GetObjFRomId(weiche.NextGruppe4.Item) as IRemoveNextGruppe;
                                        if (objToRemove != null)
                                        {
                                            m_form1.RemoveConnection(objToRemove, weiche.NextGruppe4.VerbindungMit);
                                            m_strRemovedId = objToRemove.ID;
                                        }
                                    }
                                    // NextGruppe setzen
                                    weiche.NextGruppe4 = new NextGruppeType();
                                    weiche.NextGruppe4.Item = obj.ID;
                                    weiche.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(obj);
                                    weiche.NextGruppe4.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechtsUnten, obj, ConnectionPoint.CP4);
                                    var ric = obj as ESTWRootRichtungswechselgruppe;
                                    if (ric != null)
                                    {
                                        ric.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                        ric.IsShowConnector1 = true;
                                    }
                                }
                                else if (weiche.Type == ESTWRootWeichengruppeType.Drehscheibe ||
                                    weiche.Type == ESTWRootWeichengruppeType.Schiebebuehne)
                                {
                                    // Turntables and traversers keep their lower-right link in the
                                    // second carriage slot rather than in a numbered NextGruppe.
                                    if (weiche.NextGruppeSchlitten2 != null && !string.IsNullOrEmpty(weiche.NextGruppeSchlitten2.Item))
                                    {
                                        var objToRemove = Form1.m_estwRoot.GetObjFRomId(weiche.NextGruppeSchlitten2.Item) as IRemoveNextGruppe;
                                        if (objToRemove != null)
                                        {
                                            m_form1.RemoveConnection(objToRemove, weiche.NextGruppeSchlitten2.VerbindungMit);
                                            m_strRemovedId = objToRemove.ID;
                                        }
                                    }
                                    // NextGruppe setzen
                                    weiche.NextGruppeSchlitten2 = new NextGruppeType();
                                    weiche.NextGruppeSchlitten2.Item = obj.ID;
                                    weiche.NextGruppeSchlitten2.ItemElementName = CreateItemChoiceTypeFromObj(obj);
                                    weiche.NextGruppeSchlitten2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechtsUnten, obj, ConnectionPoint.CPSchlitten2);
                                    var ric = obj as ESTWRootRichtungswechselgruppe;
                                    if (ric != null)
                                    {
                                        ric.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                        ric.IsShowConnector1 = true;
                                    }
                                }
                                #endregion
                                // Set for every switch-group drop, including one whose type and
                                // Einbaurichtung matched none of the branches above and so changed
                                // no slot.
                                m_parentCtrl.ValueChanged = true;

                                // The dropped object is fetched again from the model by ID and
                                // kept as the lower-right neighbour. If it does not implement
                                // IIconSelection, the picture box is not redrawn here and only the
                                // Actualize at the end runs.
                                ConnectionObjRechtsUnten = Form1.m_estwRoot.GetObjFRomId(obj.ID) as IIconSelection;
                                if (ConnectionObjRechtsUnten != null)
                                {
                                    SortedList verlauflist = new SortedList();
                                    verlauflist.Clear();

                                    // The neighbour's own Einbaurichtung is stored in the field
                                    // and passed on, so its icon is drawn in its own orientation.
                                    m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsUnten = ConnectionObjRechtsUnten.Einbaurichtung;
                                    SortedList gleisbelegungList = null;
                                    // Draws the neighbour's icon into the lower-right picture box.
                                    // The route list starts empty and no track-occupancy list is
                                    // passed.
                                    ActualizeSpurplanIcon(ref verlauflist, ref gleisbelegungList, ref this.pictureBoxRechtsUnten, m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsUnten, ConnectionObjRechtsUnten);

                                }
                                               
                            }
                            else if (m_objRef is ESTWRootBahnuebergangsgruppe)
                            {
                                // A level-crossing group always links its lower-right point
                                // through NextGruppe4 and CP4, with no test on Einbaurichtung.
                                ESTWRootBahnuebergangsgruppe bue = (ESTWRootBahnuebergangsgruppe)m_objRef;

                                // As with switches, the previous lower-right partner is
                                // disconnected first and its ID remembered for the tree selection.
                                if (bue.NextGruppe4 != null && !string.IsNullOrEmpty(bue.NextGruppe4.Item))
                                {
                                    var objToRemove = Form1.m_estwRoot.GetObjFRomId(bue.NextGruppe4.Item) as IRemoveNextGruppe;
                                    if (objToRemove != null)
                                    {
                                        m_form1.RemoveConnection(objToRemove, bue.NextGruppe4.VerbindungMit);
                                        m_strRemovedId = objToRemove.ID;
                                    }
                                }
                                // NextGruppe setzen
                                bue.NextGruppe4 = new NextGruppeType();
                                // Fills the new lower-right entry the same way as for switches:
                                // dropped ID, element name from the object's type, and the point
                                // returned by AddCpInNextGruppe for CP4.
                                bue.NextGruppe4.Item = obj.ID;
                                bue.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(obj);
                                bue.NextGruppe4.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechtsUnten, obj, ConnectionPoint.CP4);
                                // A linked direction-change group again gets the fixed Item1nach2
                                // orientation with connector 1 shown.
                                var ric = obj as ESTWRootRichtungswechselgruppe;
                                if (ric != null)
                                {
                                    ric.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                    ric.IsShowConnector1 = true;
                                }


                                // Flags the parent control as changed once the crossing's slot has
                                // been replaced.
                                m_parentCtrl.ValueChanged = true;

                                // Refreshes the lower-right picture box from the model in the same
                                // way as in the switch branch.
                                ConnectionObjRechtsUnten = Form1.m_estwRoot.GetObjFRomId(obj.ID) as IIconSelection;
                                if (ConnectionObjRechtsUnten != null)
                                {
                                    SortedList verlauflist = new SortedList();
                                    verlauflist.Clear();
                                    m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsUnten = ConnectionObjRechtsUnten.Einbaurichtung;

                                    SortedList gleisbelegungList = null;
                                    ActualizeSpurplanIcon(ref verlauflist, ref gleisbelegungList, ref this.pictureBoxRechtsUnten, m_currentEstwRootPrellbockgruppeEinbaurichtungRechtsUnten, ConnectionObjRechtsUnten);

                                }
                            }
                            #endregion
                        }
                    }
                }
            }
            // Runs after every drop, linked or not, so the tree of basic groups and this view
            // always match the current model.
            m_form1.ValidateTreeViewBasisgruppen();
            Actualize();
            // Clearing the field after the selection stops a later drop that disconnects nothing
            // from selecting the same node again.
            if (!string.IsNullOrEmpty(m_strRemovedId))
            {
                m_form1.SelectTreeView(m_strRemovedId);
                m_strRemovedId = null;
            }
        }
        #endregion
   
        /// <summary>
        /// Any mouse press on the control resets the tree node's context menu.
        /// </summary>
        private void SpurGruppenAnsicht_MouseDown(object sender, MouseEventArgs e)
        {
            m_form1.ResetTreenodeContextMenue();
        }

        
        #endregion Events
        #region Doppelclick

        /// <summary>
        /// Repeated double-clicks on the upper-left neighbour move its link to m_objRef from one
        /// slot to another, in a fixed pattern for each element type. Nothing happens unless both
        /// the neighbour and m_objRef are set. Actualize redraws after every double-click, even
        /// when nothing changed.
        /// </summary>
        private void pictureBoxLinksOben_DoubleClick(object sender, EventArgs e)
        {
            if (ConnectionObjLinksOben != null && m_objRef != null)
            {
                if (ConnectionObjLinksOben is ESTWRootRichtungswechselgruppe)
                {
                    ESTWRootRichtungswechselgruppe ric = ConnectionObjLinksOben as ESTWRootRichtungswechselgruppe;
                    INextGruppe ng1;
                    INextGruppe ng2;
                    ConnectionPoint engnext1;
                    ConnectionPoint engnext2;
                    // engnext1 is used as the neighbour's slot that currently holds m_objRef, and
                    // ng2 as the entry whose VerbindungMit points back into the neighbour. If
                    // either entry is not found, the links stay as they are.
                    FindIdenticalId(ric, m_objRef,out ng1, out ng2, out engnext1, out engnext2);
                    if (ng1 != null && ng2 != null)
                    {
                        // A direction-change group toggles between its two slots. A link in CP1
                        // moves to NextGruppe2 and shows connector 1; a link in CP2 moves to
                        // NextGruppe1 and hides it.
                        if (engnext1 == ConnectionPoint.CP1)
                        {
                           ric.IsShowConnector1 = true;
                            ric.NextGruppe2 = new NextGruppeType();
                            ric.NextGruppe2.Item = m_objRef.ID;
                            // The element name is copied from the old slot before that slot is set
                            // to null. Reversing these two steps would dereference null.
                            ric.NextGruppe2.ItemElementName = ric.NextGruppe1.ItemElementName;
                            ric.NextGruppe2.VerbindungMit = engnext2;
                            // The other side's back-reference is pointed at the new slot so that
                            // both ends stay consistent.
                            ng2.VerbindungMit = ConnectionPoint.CP2;
                            ric.NextGruppe1 = null;
                        }
                        else if (engnext1 == ConnectionPoint.CP2)
                        {
                            ric.IsShowConnector1 = false;   
                            ric.NextGruppe1 = new NextGruppeType();
                            ric.NextGruppe1.Item = m_objRef.ID;
                            ric.NextGruppe1.ItemElementName = ric.NextGruppe2.ItemElementName;
                            ric.NextGruppe1.VerbindungMit = engnext2;
                            ng2.VerbindungMit = ConnectionPoint.CP1;
                            ric.NextGruppe2 = null;
                        }
                    }
                }
                else if (ConnectionObjLinksOben is ESTWRootWeichengruppe)
                {
                    ESTWRootWeichengruppe weiche = ConnectionObjLinksOben as ESTWRootWeichengruppe;
                    // Only these four switch kinds react to a double-click; turntables, traversers
                    // and any other kind are left unchanged.
                    if (weiche.Type == ESTWRootWeichengruppeType.Weiche ||
                       weiche.Type == ESTWRootWeichengruppeType.Dreiwegeweiche ||
                       weiche.Type == ESTWRootWeichengruppeType.Kreuzung ||
                       weiche.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                    {
                        INextGruppe ng1;
                        INextGruppe ng2;
                        ConnectionPoint engnext1;
                        ConnectionPoint engnext2;
                        FindIdenticalId(weiche, m_objRef,out ng1, out ng2, out engnext1, out engnext2);
                        if (ng1 != null && ng2 != null)
                        {
                            // A simple switch toggles its link between CP2 and CP3, for example
                            // CP2 to CP3 on one click and back to CP2 on the next.
                            if (weiche.Type == ESTWRootWeichengruppeType.Weiche)
                            {
                                if (engnext1 == ConnectionPoint.CP2)
                                {
                                    weiche.NextGruppe3 = new NextGruppeType();
                                    weiche.NextGruppe3.Item = m_objRef.ID;
                                    weiche.NextGruppe3.ItemElementName = weiche.NextGruppe2.ItemElementName;
                                    weiche.NextGruppe3.VerbindungMit = engnext2;
                                    // The back-reference on m_objRef's side follows the move, so
                                    // it names CP3 once the link sits in NextGruppe3.
                                    ng2.VerbindungMit = ConnectionPoint.CP3;
                                    weiche.NextGruppe2 = null;
                                }
                                else if (engnext1 == ConnectionPoint.CP3)
                                {
                                    weiche.NextGruppe2 = new NextGruppeType();
                                    weiche.NextGruppe2.Item = m_objRef.ID;
                                    weiche.NextGruppe2.ItemElementName = weiche.NextGruppe3.ItemElementName;
                                    weiche.NextGruppe2.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP2;
                                    weiche.NextGruppe3 = null;
                                }
                            }
                            else if (weiche.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                            {
                                // A three-way switch rotates through its three branch slots: CP3
                                // goes to CP2, CP2 goes to CP4, and CP4 goes to CP3. Starting at
                                // CP3, three double-clicks return to CP3.
                                if (engnext1 == ConnectionPoint.CP3)
                                {
                                    weiche.NextGruppe2 = new NextGruppeType();
                                    weiche.NextGruppe2.Item = m_objRef.ID;
                                    weiche.NextGruppe2.ItemElementName = weiche.NextGruppe3.ItemElementName;
                                    weiche.NextGruppe2.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP2;
                                    weiche.NextGruppe3 = null;

                                }
                                else if (engnext1 == ConnectionPoint.CP2)
                                {
                                    // The element name comes from the old NextGruppe2 and is read
                                    // before that slot is cleared.
                                    weiche.NextGruppe4 = new NextGruppeType();
                                    weiche.NextGruppe4.Item = m_objRef.ID;
                                    weiche.NextGruppe4.ItemElementName = weiche.NextGruppe2.ItemElementName;
                                    weiche.NextGruppe4.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP4;
                                    weiche.NextGruppe2 = null;

                                }
                                else if (engnext1 == ConnectionPoint.CP4)
                                {
                                    weiche.NextGruppe3 = new NextGruppeType();
                                    weiche.NextGruppe3.Item = m_objRef.ID;
                                    weiche.NextGruppe3.ItemElementName = weiche.NextGruppe4.ItemElementName;
                                    weiche.NextGruppe3.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP3;
                                    weiche.NextGruppe4 = null;

                                }
                            }
                            else if (weiche.Type == ESTWRootWeichengruppeType.Kreuzung)
                            {
                                // A crossing swaps CP1 with CP4 and CP2 with CP3, so two
                                // double-clicks restore the original slot.
                                if (engnext1 == ConnectionPoint.CP1)
                                {
                                    weiche.NextGruppe4 = new NextGruppeType();
                                    weiche.NextGruppe4.Item = m_objRef.ID;
                                    weiche.NextGruppe4.ItemElementName = weiche.NextGruppe1.ItemElementName;
                                    weiche.NextGruppe4.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP4;
                                    weiche.NextGruppe1 = null;
                                }
                                else if (engnext1 == ConnectionPoint.CP4)
                                {
                                    // The reverse of the previous case: a link in CP4 moves back
                                    // to CP1, and the back-reference is updated to match.
                                    weiche.NextGruppe1 = new NextGruppeType();
                                    weiche.NextGruppe1.Item = m_objRef.ID;
                                    weiche.NextGruppe1.ItemElementName = weiche.NextGruppe4.ItemElementName;
                                    weiche.NextGruppe1.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP1;
                                    weiche.NextGruppe4 = null;

                                }
                                else if (engnext1 == ConnectionPoint.CP3)
                                {
                                    // Second pair of the crossing: a link in CP3 moves to CP2, and
                                    // one in CP2 moves to CP3 below.
                                    weiche.NextGruppe2 = new NextGruppeType();
                                    weiche.NextGruppe2.Item = m_objRef.ID;
                                    weiche.NextGruppe2.ItemElementName = weiche.NextGruppe3.ItemElementName;
                                    weiche.NextGruppe2.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP2;
                                    weiche.NextGruppe3 = null;
                                }
                                else if (engnext1 == ConnectionPoint.CP2)
                                {
                                    weiche.NextGruppe3 = new NextGruppeType();
                                    weiche.NextGruppe3.Item = m_objRef.ID;
                                    weiche.NextGruppe3.ItemElementName = weiche.NextGruppe2.ItemElementName;
                                    weiche.NextGruppe3.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP3;
                                    weiche.NextGruppe2 = null;
                                }
                            }
                            else if (weiche.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                            {
                                // A crossing switch uses the same two swaps as a crossing: CP1
                                // with CP4 and CP2 with CP3.
                                if (engnext1 == ConnectionPoint.CP1)
                                {
                                    weiche.NextGruppe4 = new NextGruppeType();
                                    weiche.NextGruppe4.Item = m_objRef.ID;
                                    weiche.NextGruppe4.ItemElementName = weiche.NextGruppe1.ItemElementName;
                                    weiche.NextGruppe4.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP4;
                                    weiche.NextGruppe1 = null;
                                }
                                else if (engnext1 == ConnectionPoint.CP4)
                                {
                                    weiche.NextGruppe1 = new NextGruppeType();
                                    weiche.NextGruppe1.Item = m_objRef.ID;
                                    weiche.NextGruppe1.ItemElementName = weiche.NextGruppe4.ItemElementName;
                                    weiche.NextGruppe1.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP1;
                                    weiche.NextGruppe4 = null;

                                }
                                else if (engnext1 == ConnectionPoint.CP3)
                                {
                                    // As with the crossing, a CP3 link moves to CP2 and the other
                                    // side's entry is repointed to CP2 before CP3 is cleared.
                                    weiche.NextGruppe2 = new NextGruppeType();
                                    weiche.NextGruppe2.Item = m_objRef.ID;
                                    weiche.NextGruppe2.ItemElementName = weiche.NextGruppe3.ItemElementName;
                                    weiche.NextGruppe2.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP2;
                                    weiche.NextGruppe3 = null;
                                }
                                else if (engnext1 == ConnectionPoint.CP2)
                                {
                                    weiche.NextGruppe3 = new NextGruppeType();
                                    weiche.NextGruppe3.Item = m_objRef.ID;
                                    weiche.NextGruppe3.ItemElementName = weiche.NextGruppe2.ItemElementName;
                                    weiche.NextGruppe3.VerbindungMit = engnext2;
                                    ng2.VerbindungMit = ConnectionPoint.CP3;
                                    weiche.NextGruppe2 = null;
                                }
                            }

                        }
                    }
                }
            }
            // Redraws after every double-click, whether or not a slot was moved.
            Actualize();    
       
        }
        #endregion

    }
}
