/*
 * Handles the end of a drag over pictureBoxRechts by cutting the link between the element shown in
 * this SpurGruppenAnsicht and one neighbour. It acts only when m_parentCtrl is set and
 * m_bRemoveDrop is true. It then tests m_objRef against a fixed chain of element types and uses
 * the element's Einbaurichtung, Type or IsShowConnector1 to pick one NextGruppe slot. The slot's
 * Item id is resolved through Form1.m_estwRoot.GetObjFRomId; if the result implements
 * IRemoveNextGruppe, it goes with the slot's VerbindungMit to m_form1.RemoveConnection, and its ID
 * is stored in m_strRemovedId. Every path reaches RemoveConnection at most once, and tree-view
 * validation and Actualize run on every call.
 */
using System;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs when a drag leaves pictureBoxRechts. It reads the control's fields m_parentCtrl,
        /// m_bRemoveDrop and m_objRef, and writes m_strRemovedId and the parent's ValueChanged.
        /// Only the first matching branch of the else-if chains runs. Example: m_objRef is an
        /// ESTWRootGleisgruppe whose NextGruppe2.Item names an object implementing
        /// IRemoveNextGruppe. That object and NextGruppe2.VerbindungMit go to RemoveConnection, its
        /// ID lands in m_strRemovedId, ValueChanged becomes true, and the tree view and the control
        /// are refreshed.
        /// </summary>
        private void pictureBoxRechts_DragLeave(object sender, System.EventArgs e)
        {
            // With no parent control there is nothing to mark as changed, so every removal step is
            // skipped. The two calls at the end of the method still run, because they sit outside
            // this block.
            if (m_parentCtrl != null)
            {
                // m_bRemoveDrop is set outside this method and decides whether leaving the box
                // removes a connection at all. When it is false, the model is left alone and only
                // the final validation and Actualize happen.
                if (m_bRemoveDrop)
                {
                    // Ten element types are tested in a single else-if chain, so an object
                    // matching more than one test is handled only by the first. An m_objRef of
                    // none of these types, or null, removes nothing and does not set ValueChanged.
                    // Reordering the branches changes which rule applies to such an object.
                    if (m_objRef is ESTWRootWeichengruppe)
                    {
                        // The switch group is read through its concrete type to reach
                        // Einbaurichtung, Type and the numbered NextGruppe slots. Slot numbers up
                        // to 48 are used below.
                        ESTWRootWeichengruppe weichengruppe = m_objRef as ESTWRootWeichengruppe;
                        if (weichengruppe != null)
                        {
                            // Direction is tested before Type. So a Schiebebuehne or Drehscheibe
                            // whose Einbaurichtung is one of the eight direction values checked in
                            // this chain takes a direction branch, not the position branches
                            // further down. Both 3links directions clear NextGruppe1.
                            if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben
                                || weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
                            {
                                // A null slot or an empty Item means no neighbour is linked on
                                // this side. Nothing is disconnected then, and m_strRemovedId
                                // keeps whatever value it held before this event.
                                if (weichengruppe.NextGruppe1 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe1.Item))
                                {
                                    // The neighbour is looked up by its id in the shared root
                                    // model. The as-cast yields null when the returned object is
                                    // null or does not implement IRemoveNextGruppe, and the
                                    // removal is then skipped.
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // RemoveConnection gets the neighbour object and the
                                        // VerbindungMit value stored in this element's slot. This
                                        // method does no unlinking of its own.
                                        m_form1.RemoveConnection(irn, weichengruppe.NextGruppe1.VerbindungMit);
                                        // m_strRemovedId is assigned only after RemoveConnection
                                        // has been called. This method never clears it, so a
                                        // skipped removal leaves the previous ID in place.
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben
                                || weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                            {
                                // 3rechtsoben and 3rechtsunten both clear NextGruppe2, the mirror
                                // of the 3links pair, which clears NextGruppe1.
                                if (weichengruppe.NextGruppe2 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe2.Item))
                                {
                                    // The same id lookup and interface cast as for slot 1, applied
                                    // to slot 2.
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // Here the VerbindungMit passed along comes from
                                        // NextGruppe2, so it always belongs to the same slot as
                                        // the neighbour being detached.
                                        m_form1.RemoveConnection(irn, weichengruppe.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                            {
                                // linksobenrechtsunten is handled like the 3links pair:
                                // NextGruppe1 is the slot cleared.
                                if (weichengruppe.NextGruppe1 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe1.Item))
                                {
                                    // A failed cast here leaves NextGruppe1's neighbour connected
                                    // and m_strRemovedId unchanged.
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        m_form1.RemoveConnection(irn, weichengruppe.NextGruppe1.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                            {
                                // linksuntenrechtsoben is handled like the 3rechts pair:
                                // NextGruppe2 is the slot cleared.
                                if (weichengruppe.NextGruppe2 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe2.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // Only one RemoveConnection call is reachable per event,
                                        // so only one neighbour is ever detached.
                                        m_form1.RemoveConnection(irn, weichengruppe.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                            {
                                // Item1nach2 clears NextGruppe2. The same rule holds for the other
                                // directional element types further down: Item1nach2 maps to slot
                                // 2 and Item2nach1 maps to slot 1.
                                if (weichengruppe.NextGruppe2 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe2.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // As elsewhere, the slot's own VerbindungMit is passed
                                        // unchanged to RemoveConnection.
                                        m_form1.RemoveConnection(irn, weichengruppe.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                            {
                                // Item2nach1 clears NextGruppe1. It is the last direction test, so
                                // a switch group with any other Einbaurichtung falls through to
                                // the Type tests.
                                if (weichengruppe.NextGruppe1 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe1.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // After this call m_strRemovedId names the neighbour that
                                        // was linked on slot 1.
                                        m_form1.RemoveConnection(irn, weichengruppe.NextGruppe1.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (weichengruppe.Type == ESTWRootWeichengruppeType.Schiebebuehne)
                            {
                                // A Schiebebuehne reaches this point only when its Einbaurichtung
                                // is none of the eight directions above. Position PosN maps to
                                // slot NextGruppe(2 × N): Pos1 clears NextGruppe2, Pos2 clears
                                // NextGruppe4, and so on up to Pos12, which clears NextGruppe24.
                                if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                                {
                                    // Pos1 → 2 × 1 = 2, so NextGruppe2 is the neighbour to detach.
                                    // An empty Item leaves the model unchanged, as in every
                                    // branch.
                                    if (weichengruppe.NextGruppe2 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe2.Item))
                                    {
                                        // The lookup and cast follow the same pattern as for the
                                        // switch directions. A neighbour that does not implement
                                        // IRemoveNextGruppe stays connected.
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                                {
                                    // Pos2 → 2 × 2 = 4, so NextGruppe4 is cleared.
                                    if (weichengruppe.NextGruppe4 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe4.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe4.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            // The VerbindungMit passed here is NextGruppe4's,
                                            // matching the neighbour resolved from the same slot.
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe4.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                                {
                                    // Pos3 → 2 × 3 = 6, so NextGruppe6 is cleared. The odd slots
                                    // NextGruppe5 and NextGruppe7 are never read by this handler.
                                    if (weichengruppe.NextGruppe6 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe6.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe6.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe6.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                                {
                                    // Pos4 → 2 × 4 = 8, so NextGruppe8 is cleared.
                                    if (weichengruppe.NextGruppe8 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe8.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe8.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe8.VerbindungMit);
                                            // m_strRemovedId now holds the ID of the neighbour
                                            // that was on slot 8.
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                                {
                                    // Pos5 → 2 × 5 = 10, so NextGruppe10 is cleared.
                                    if (weichengruppe.NextGruppe10 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe10.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe10.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe10.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                                {
                                    // Pos6 → 2 × 6 = 12, so NextGruppe12 is cleared.
                                    if (weichengruppe.NextGruppe12 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe12.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe12.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe12.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                                {
                                    // Pos7 → 2 × 7 = 14, so NextGruppe14 is cleared.
                                    if (weichengruppe.NextGruppe14 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe14.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe14.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe14.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                                {
                                    // Pos8 → 2 × 8 = 16, so NextGruppe16 is cleared.
                                    if (weichengruppe.NextGruppe16 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe16.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe16.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe16.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                                {
                                    // Pos9 → 2 × 9 = 18, so NextGruppe18 is cleared.
                                    if (weichengruppe.NextGruppe18 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe18.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe18.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe18.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                                {
                                    // Pos10 → 2 × 10 = 20, so NextGruppe20 is cleared.
                                    if (weichengruppe.NextGruppe20 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe20.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe20.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe20.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                                {
                                    // Pos11 → 2 × 11 = 22, so NextGruppe22 is cleared.
                                    if (weichengruppe.NextGruppe22 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe22.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe22.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe22.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                                {
                                    // Pos12 → 2 × 12 = 24, so NextGruppe24 is cleared. This is the
                                    // highest slot a Schiebebuehne uses here; a Schiebebuehne with
                                    // any other position value removes nothing but is still marked
                                    // changed.
                                    if (weichengruppe.NextGruppe24 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe24.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe24.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe24.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                            }
                            else if(weichengruppe.Type == ESTWRootWeichengruppeType.Drehscheibe)
                            {
                                // A Drehscheibe uses positions Pos25 to Pos48, and each clears the
                                // slot with the same number: Pos25 clears NextGruppe25 and Pos48
                                // clears NextGruppe48. Unlike the Schiebebuehne, no doubling is
                                // applied. A Drehscheibe set to any other position, Pos1 to Pos12
                                // included, removes nothing.
                                if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos25)
                                {
                                    // Pos25 → NextGruppe25. The position number is the slot number
                                    // directly.
                                    if (weichengruppe.NextGruppe25 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe25.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe25.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            // The neighbour and its VerbindungMit both come from
                                            // NextGruppe25, so the pair passed to RemoveConnection
                                            // always belongs together.
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe25.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos26)
                                {
                                    // Pos26 → NextGruppe26.
                                    if (weichengruppe.NextGruppe26 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe26.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe26.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe26.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos27)
                                {
                                    // Pos27 → NextGruppe27.
                                    if (weichengruppe.NextGruppe27 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe27.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe27.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe27.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos28)
                                {
                                    // Pos28 → NextGruppe28.
                                    if (weichengruppe.NextGruppe28 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe28.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe28.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe28.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos29)
                                {
                                    // Pos29 → NextGruppe29.
                                    if (weichengruppe.NextGruppe29 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe29.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe29.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe29.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos30)
                                {
                                    // Pos30 → NextGruppe30.
                                    if (weichengruppe.NextGruppe30 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe30.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe30.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe30.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos31)
                                {
                                    // Pos31 → NextGruppe31.
                                    if (weichengruppe.NextGruppe31 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe31.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe31.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe31.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos32)
                                {
                                    // Pos32 → NextGruppe32.
                                    if (weichengruppe.NextGruppe32 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe32.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe32.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe32.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos33)
                                {
                                    // Pos33 → NextGruppe33.
                                    if (weichengruppe.NextGruppe33 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe33.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe33.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe33.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos34)
                                {
                                    // Pos34 → NextGruppe34.
                                    if (weichengruppe.NextGruppe34 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe34.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe34.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe34.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos35)
                                {
                                    // Pos35 → NextGruppe35.
                                    if (weichengruppe.NextGruppe35 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe35.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe35.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe35.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos36)
                                {
                                    // Pos36 → NextGruppe36, the twelfth of the 24 positions a
                                    // Drehscheibe covers here.
                                    if (weichengruppe.NextGruppe36 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe36.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe36.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe36.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos37)
                                {
                                    // Pos37 → NextGruppe37.
                                    if (weichengruppe.NextGruppe37 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe37.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe37.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe37.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos38)
                                {
                                    // Pos38 → NextGruppe38.
                                    if (weichengruppe.NextGruppe38 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe38.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe38.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe38.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos39)
                                {
                                    // Pos39 → NextGruppe39.
                                    if (weichengruppe.NextGruppe39 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe39.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe39.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe39.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos40)
                                {
                                    // Pos40 → NextGruppe40.
                                    if (weichengruppe.NextGruppe40 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe40.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe40.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe40.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos41)
                                {
                                    // Pos41 → NextGruppe41.
                                    if (weichengruppe.NextGruppe41 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe41.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe41.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe41.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos42)
                                {
                                    // Pos42 → NextGruppe42.
                                    if (weichengruppe.NextGruppe42 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe42.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe42.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe42.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos43)
                                {
                                    // Pos43 → NextGruppe43.
                                    if (weichengruppe.NextGruppe43 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe43.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe43.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe43.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos44)
                                {
                                    // Pos44 → NextGruppe44.
                                    if (weichengruppe.NextGruppe44 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe44.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe44.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe44.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos45)
                                {
                                    // Pos45 → NextGruppe45.
                                    if (weichengruppe.NextGruppe45 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe45.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe45.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe45.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos46)
                                {
                                    // Pos46 → NextGruppe46.
                                    if (weichengruppe.NextGruppe46 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe46.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe46.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe46.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos47)
                                {
                                    // Pos47 → NextGruppe47.
                                    if (weichengruppe.NextGruppe47 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe47.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe47.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe47.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else if (weichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos48)
                                {
                                    // Pos48 → NextGruppe48, the last position handled. Together,
                                    // positions 25 to 48 cover 24 consecutive slots.
                                    if (weichengruppe.NextGruppe48 != null && !String.IsNullOrEmpty(weichengruppe.NextGruppe48.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(weichengruppe.NextGruppe48.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, weichengruppe.NextGruppe48.VerbindungMit);
                                            // As in every branch, the stored ID is taken from the
                                            // resolved neighbour, not from the slot's Item string.
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                            }
                        }
                        // ValueChanged is set for every switch group once this branch is entered,
                        // even when no slot matched, the slot was empty or the neighbour could not
                        // be resolved.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootGleisgruppe)
                    {
                        // The track group is read through its concrete type to reach NextGruppe2.
                        ESTWRootGleisgruppe gleisgruppe = m_objRef as ESTWRootGleisgruppe;
                        if (gleisgruppe != null)
                        {
                            // An ESTWRootGleisgruppe has no direction test here, so NextGruppe2 is
                            // always the slot examined.
                            if (gleisgruppe.NextGruppe2 != null && !String.IsNullOrEmpty(gleisgruppe.NextGruppe2.Item))
                            {
                                IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(gleisgruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                if (irn != null)
                                {
                                    // NextGruppe2's own VerbindungMit accompanies the neighbour,
                                    // as in the switch branches.
                                    m_form1.RemoveConnection(irn, gleisgruppe.NextGruppe2.VerbindungMit);
                                    m_strRemovedId = irn.ID;
                                }
                            }
                        }
                        // Set even when NextGruppe2 was empty, so any drag-leave over a track
                        // group with m_bRemoveDrop on marks the parent as changed.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootRichtungswechselgruppe)
                    {
                        // The direction-change group is read through its concrete type to reach
                        // Einbaurichtung, IsShowConnector1 and its two slots.
                        ESTWRootRichtungswechselgruppe richtungsWechselGruppe = m_objRef as ESTWRootRichtungswechselgruppe;
                        if (richtungsWechselGruppe != null)
                        {
                            // For this group, Einbaurichtung and IsShowConnector1 together choose
                            // the slot. Any direction other than Item1nach2 or Item2nach1 removes
                            // nothing.
                            if (richtungsWechselGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                            {
                                // IsShowConnector1 true keeps the usual Item1nach2 rule and clears
                                // NextGruppe2. False swaps the side to NextGruppe1. Example:
                                // Item1nach2 with the flag false → NextGruppe1.
                                if (richtungsWechselGruppe.IsShowConnector1)
                                {
                                    if (richtungsWechselGruppe.NextGruppe2 != null && !String.IsNullOrEmpty(richtungsWechselGruppe.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(richtungsWechselGruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            // The neighbour from NextGruppe2 is passed with
                                            // NextGruppe2's VerbindungMit.
                                            m_form1.RemoveConnection(irn, richtungsWechselGruppe.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else
                                {
                                    // Connector 1 hidden: the swapped case clears NextGruppe1
                                    // instead of NextGruppe2.
                                    if (richtungsWechselGruppe.NextGruppe1 != null && !String.IsNullOrEmpty(richtungsWechselGruppe.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(richtungsWechselGruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            // Detaches the slot-1 neighbour chosen by the swapped
                                            // rule.
                                            m_form1.RemoveConnection(irn, richtungsWechselGruppe.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                            }
                            else if (richtungsWechselGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                            {
                                // Item2nach1 mirrors the case above: with connector 1 shown it
                                // clears NextGruppe1, with it hidden it clears NextGruppe2.
                                if (richtungsWechselGruppe.IsShowConnector1)
                                {
                                    // Shown connector with Item2nach1 → slot 1, the usual
                                    // Item2nach1 mapping.
                                    if (richtungsWechselGruppe.NextGruppe1 != null && !String.IsNullOrEmpty(richtungsWechselGruppe.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(richtungsWechselGruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            m_form1.RemoveConnection(irn, richtungsWechselGruppe.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                                else
                                {
                                    // Hidden connector with Item2nach1 → slot 2. This is the only
                                    // path where Item2nach1 leads to NextGruppe2.
                                    if (richtungsWechselGruppe.NextGruppe2 != null && !String.IsNullOrEmpty(richtungsWechselGruppe.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(richtungsWechselGruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (irn != null)
                                        {
                                            // Uses the slot-2 VerbindungMit that matches the
                                            // neighbour resolved from NextGruppe2.
                                            m_form1.RemoveConnection(irn, richtungsWechselGruppe.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = irn.ID;
                                        }
                                    }
                                }
                            }
                        }
                        // Marked changed whatever the direction, including directions that matched
                        // no branch.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootBahnuebergangsgruppe)
                    {
                        // The ESTWRootBahnuebergangsgruppe is read through its concrete type to
                        // reach NextGruppe2.
                        ESTWRootBahnuebergangsgruppe bahnuebergang = m_objRef as ESTWRootBahnuebergangsgruppe;
                        if (bahnuebergang != null)
                        {
                            // No direction test is made for an ESTWRootBahnuebergangsgruppe;
                            // NextGruppe2 is the only slot examined.
                            if (bahnuebergang.NextGruppe2 != null && !String.IsNullOrEmpty(bahnuebergang.NextGruppe2.Item))
                            {
                                IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(bahnuebergang.NextGruppe2.Item) as IRemoveNextGruppe;
                                if (irn != null)
                                {
                                    // Detaches the slot-2 neighbour with the VerbindungMit stored
                                    // in that slot.
                                    m_form1.RemoveConnection(irn, bahnuebergang.NextGruppe2.VerbindungMit);
                                    m_strRemovedId = irn.ID;
                                }
                            }
                        }
                        // Set even when the slot was empty or the lookup failed.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootGleiskontakt)
                    {
                        // The ESTWRootGleiskontakt is read through its concrete type to reach
                        // NextGruppe2.
                        ESTWRootGleiskontakt gleiskontakt = m_objRef as ESTWRootGleiskontakt;
                        if (gleiskontakt != null)
                        {
                            // Like the track group and the ESTWRootBahnuebergangsgruppe, an
                            // ESTWRootGleiskontakt always uses NextGruppe2 with no direction test.
                            if (gleiskontakt.NextGruppe2 != null && !String.IsNullOrEmpty(gleiskontakt.NextGruppe2.Item))
                            {
                                IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(gleiskontakt.NextGruppe2.Item) as IRemoveNextGruppe;
                                if (irn != null)
                                {
                                    // The neighbour and VerbindungMit both come from NextGruppe2.
                                    m_form1.RemoveConnection(irn, gleiskontakt.NextGruppe2.VerbindungMit);
                                    m_strRemovedId = irn.ID;
                                }
                            }
                        }
                        // The parent is flagged changed for any ESTWRootGleiskontakt reaching this
                        // branch.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootFahrstrassengruppe)
                    {
                        // The ESTWRootFahrstrassengruppe is read through its concrete type to
                        // reach Einbaurichtung and slots 1 and 2.
                        ESTWRootFahrstrassengruppe fahrStrasseGruppe = m_objRef as ESTWRootFahrstrassengruppe;
                        if (fahrStrasseGruppe != null)
                        {
                            // Item1nach2 clears NextGruppe2 and Item2nach1 clears NextGruppe1.
                            // With any other direction neither slot is touched.
                            if (fahrStrasseGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                            {
                                if (fahrStrasseGruppe.NextGruppe2 != null && !String.IsNullOrEmpty(fahrStrasseGruppe.NextGruppe2.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(fahrStrasseGruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // Detaches the slot-2 neighbour for the Item1nach2
                                        // direction.
                                        m_form1.RemoveConnection(irn, fahrStrasseGruppe.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (fahrStrasseGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                            {
                                // Item2nach1 → NextGruppe1, the opposite side from Item1nach2.
                                if (fahrStrasseGruppe.NextGruppe1 != null && !String.IsNullOrEmpty(fahrStrasseGruppe.NextGruppe1.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(fahrStrasseGruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // Passes NextGruppe1's VerbindungMit with the neighbour
                                        // resolved from the same slot.
                                        m_form1.RemoveConnection(irn, fahrStrasseGruppe.NextGruppe1.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                        }
                        // Set after either direction, or after neither.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootStreckengruppe)
                    {
                        // The ESTWRootStreckengruppe is read through its concrete type to reach
                        // Einbaurichtung and slots 1 and 2.
                        ESTWRootStreckengruppe streckenGruppe = m_objRef as ESTWRootStreckengruppe;
                        if (streckenGruppe != null)
                        {
                            // Same two-way mapping as ESTWRootFahrstrassengruppe: Item1nach2 →
                            // NextGruppe2.
                            if (streckenGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                            {
                                if (streckenGruppe.NextGruppe2 != null && !String.IsNullOrEmpty(streckenGruppe.NextGruppe2.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(streckenGruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // Only this one call can run for an ESTWRootStreckengruppe
                                        // set to Item1nach2.
                                        m_form1.RemoveConnection(irn, streckenGruppe.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (streckenGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                            {
                                // Item2nach1 → NextGruppe1.
                                if (streckenGruppe.NextGruppe1 != null && !String.IsNullOrEmpty(streckenGruppe.NextGruppe1.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(streckenGruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        m_form1.RemoveConnection(irn, streckenGruppe.NextGruppe1.VerbindungMit);
                                        // Records the detached slot-1 neighbour's ID.
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                        }
                        // Marks the parent changed even if the direction matched neither case.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootRelaisBlockgruppe)
                    {
                        // The ESTWRootRelaisBlockgruppe is read through its concrete type to reach
                        // Einbaurichtung and slots 1 and 2.
                        ESTWRootRelaisBlockgruppe reglaisBlockErsatz = m_objRef as ESTWRootRelaisBlockgruppe;
                        if (reglaisBlockErsatz != null)
                        {
                            // Item1nach2 clears NextGruppe2, the same mapping as the other
                            // directional groups.
                            if (reglaisBlockErsatz.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                            {
                                if (reglaisBlockErsatz.NextGruppe2 != null && !String.IsNullOrEmpty(reglaisBlockErsatz.NextGruppe2.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(reglaisBlockErsatz.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // The neighbour and VerbindungMit pair both come from
                                        // NextGruppe2.
                                        m_form1.RemoveConnection(irn, reglaisBlockErsatz.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (reglaisBlockErsatz.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                            {
                                // Item2nach1 clears NextGruppe1.
                                if (reglaisBlockErsatz.NextGruppe1 != null && !String.IsNullOrEmpty(reglaisBlockErsatz.NextGruppe1.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(reglaisBlockErsatz.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // Detaches the slot-1 neighbour of the
                                        // ESTWRootRelaisBlockgruppe.
                                        m_form1.RemoveConnection(irn, reglaisBlockErsatz.NextGruppe1.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                        }
                        // Set whether or not a connection was removed.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootPrellbockgruppe)
                    {
                        // The buffer-stop group is read through its concrete type to reach
                        // Einbaurichtung and NextGruppe1.
                        ESTWRootPrellbockgruppe prellbockgruppe = m_objRef as ESTWRootPrellbockgruppe;
                        if (prellbockgruppe != null)
                        {
                            // Only Item1rechts leads to a removal, and it uses NextGruppe1. An
                            // ESTWRootPrellbockgruppe with any other direction is only marked
                            // changed.
                            if (prellbockgruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1rechts)
                            {
                                // An empty NextGruppe1.Item means nothing is linked on this side,
                                // so the group is left as is.
                                if (prellbockgruppe.NextGruppe1 != null && !String.IsNullOrEmpty(prellbockgruppe.NextGruppe1.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(prellbockgruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // The neighbour from NextGruppe1 is passed with that
                                        // slot's VerbindungMit.
                                        m_form1.RemoveConnection(irn, prellbockgruppe.NextGruppe1.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                        }
                        // Set for every ESTWRootPrellbockgruppe that reaches this branch,
                        // Item1rechts or not.
                        m_parentCtrl.ValueChanged = true;
                    }
                    else if (m_objRef is ESTWRootSchaltmittel)
                    {
                        // ESTWRootSchaltmittel is the last type in the chain; any m_objRef that
                        // reaches past it is left untouched.
                        ESTWRootSchaltmittel schaltmittel = m_objRef as ESTWRootSchaltmittel;
                        if (schaltmittel != null)
                        {
                            // Item1nach2 → NextGruppe2 and Item2nach1 → NextGruppe1, as for the
                            // other directional groups.
                            if (schaltmittel.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                            {
                                if (schaltmittel.NextGruppe2 != null && !String.IsNullOrEmpty(schaltmittel.NextGruppe2.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(schaltmittel.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // Detaches the slot-2 neighbour for Item1nach2.
                                        m_form1.RemoveConnection(irn, schaltmittel.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                            else if (schaltmittel.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                            {
                                // Item2nach1 → NextGruppe1.
                                if (schaltmittel.NextGruppe1 != null && !String.IsNullOrEmpty(schaltmittel.NextGruppe1.Item))
                                {
                                    IRemoveNextGruppe irn = Form1.m_estwRoot.GetObjFRomId(schaltmittel.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (irn != null)
                                    {
                                        // Passes the slot-1 neighbour and VerbindungMit to
                                        // RemoveConnection.
                                        m_form1.RemoveConnection(irn, schaltmittel.NextGruppe1.VerbindungMit);
                                        m_strRemovedId = irn.ID;
                                    }
                                }
                            }
                        }
                        // Set even when the direction matched neither case or the slot was empty.
                        m_parentCtrl.ValueChanged = true;
                    }
                }
            }
            // Runs on every drag-leave, even when m_parentCtrl is null or m_bRemoveDrop is false,
            // so the tree view of base groups is checked whether or not a connection was removed.
            m_form1.ValidateTreeViewBasisgruppen();
            // Called last, after any RemoveConnection and the tree-view validation, so whatever it
            // reads already reflects the removed link.
            Actualize();
        }
    }
}
