/*
 * Links a dropped group object as the right-hand neighbour of the group being edited. It then
 * refreshes the right-hand picture box and the tree view. The drop passes three gates: the payload
 * type and Form1.m_objCurrentEditObj must be among ten group types, the effect must be Link, and
 * m_parentCtrl must be set. Once through, the type of m_objRef picks one NextGruppe slot; for most
 * types the Einbaurichtung does too, and for Schiebebuehne and Drehscheibe so does the Pos value.
 * Any neighbour already in that slot is first disconnected through m_form1.RemoveConnection and
 * its ID kept in m_strRemovedId. The parent is then marked changed, the icon redrawn through
 * ActualizeSpurplanIcon, and the removed neighbour selected in the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Windows.Forms;
using System.Reflection.Emit;

using System.Xml.Serialization;
using System.Security.Policy;
using ESTWSpurplanEditor;
using System.Diagnostics.PerformanceData;
using System.Diagnostics.Eventing.Reader;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : UserControl
    {
        /// <summary>
        /// Drop handler for pictureBoxRechts. The drop either rewrites exactly one NextGruppe slot
        /// of m_objRef, or leaves the model untouched when a gate fails or no slot matches the
        /// current orientation. In every case the trailing ValidateTreeViewBasisgruppen, Actualize
        /// and removed-ID selection still run, so a rejected drop also refreshes the view. It reads
        /// Form1.m_objCurrentEditObj, m_objRef, m_parentCtrl and m_form1. It writes m_strRemovedId,
        /// ConnectionObjRechts and m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, and may
        /// change the Einbaurichtung and IsShowConnector1 of the dropped object.
        /// </summary>
        private void pictureBoxRechts_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The payload is fetched only under the first format the data object reports; later
            // formats are ignored. The ID of that payload object is what gets stored in the slot,
            // so the object stored under the first format must be the model object itself.
            string[] formats = e.Data.GetFormats();
            // An 'as' cast yields null when the payload does not implement IUniqueID. A null facet
            // fails the first test of the gate below, so such a drop changes nothing in the model
            // and goes straight to the refresh at the end.
            IUniqueID facet = e.Data.GetData(formats[0]) as IUniqueID;
            ESTWRootRelaisBlockgruppe relaisblockfacet = facet as ESTWRootRelaisBlockgruppe;

            // Three tests must pass together: a payload was found, and the data object carries one
            // of ten group types, each checked with GetDataPresent by type. The third is that the
            // object Form1 is currently editing is one of the same ten types. The two lists are
            // tested independently, so a dropped Gleisgruppe is accepted while a Schaltmittel is
            // being edited. The slot update below dispatches on m_objRef, not on
            // m_objCurrentEditObj.
            if (facet != null &&
               (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)) ||
               e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)) ||
               e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)) ||
               e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)) ||
               e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)) ||
               e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)) ||
               e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)) ||
               e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)) ||
               e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe)) ||
               e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
               && ((Form1.m_objCurrentEditObj is ESTWRootWeichengruppe) ||
               (Form1.m_objCurrentEditObj is ESTWRootGleisgruppe) ||
               (Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe) ||
               (Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe) ||
               (Form1.m_objCurrentEditObj is ESTWRootGleiskontakt) ||
               (Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe) ||
               (Form1.m_objCurrentEditObj is ESTWRootStreckengruppe) ||
               (Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe) ||
               (Form1.m_objCurrentEditObj is ESTWRootRelaisBlockgruppe) ||
               Form1.m_objCurrentEditObj is ESTWRootSchaltmittel))
            {
                // Links change only when the event's effect is Link. With Copy, Move or None the
                // whole block is skipped, and control falls through to the tree validation and
                // Actualize at the end.
                if (e.Effect == DragDropEffects.Link)
                {
                    // Every branch below sets ValueChanged on m_parentCtrl after relinking.
                    // Without a parent control the whole linking step is skipped, rather than
                    // applied without the change being flagged.
                    if (m_parentCtrl != null)
                    {
                        // Each branch handles one concrete type of m_objRef, the group whose
                        // right-hand neighbour is being set. The order is Weichengruppe,
                        // Gleisgruppe, Richtungswechselgruppe, Bahnuebergangsgruppe, Gleiskontakt,
                        // Fahrstrassengruppe, Streckengruppe, RelaisBlockgruppe, Prellbockgruppe,
                        // Schaltmittel. For an m_objRef of any other type, the model and the right
                        // icon stay as they were.
                        if (m_objRef is ESTWRootWeichengruppe)
                        {
                            ESTWRootWeichengruppe refff = m_objRef as ESTWRootWeichengruppe;
                            if (refff != null)
                            {
                                // For a Weichengruppe the slot comes from Einbaurichtung, tested
                                // in this order. Item3linksoben or Item3linksunten use
                                // NextGruppe1/CP1, and Item3rechtsoben or Item3rechtsunten use
                                // NextGruppe2/CP2. linksobenrechtsunten uses NextGruppe1,
                                // linksuntenrechtsoben uses NextGruppe2, Item1nach2 uses
                                // NextGruppe2 and Item2nach1 uses NextGruppe1. Type is consulted
                                // for the Schiebebuehne and Drehscheibe Pos values only when none
                                // of these six match.
                                if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben ||
                                    refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
                                {
                                    // A slot counts as occupied only when it exists and its Item
                                    // ID is non-empty. A null slot or an empty Item skips the
                                    // disconnect, so the first drop onto a free side records no
                                    // removed ID. Nothing is then selected in the tree at the end.
                                    if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                    {
                                        // The old neighbour is resolved from its stored ID through
                                        // the model root. If the ID is unknown, or the object does
                                        // not implement IRemoveNextGruppe, the cast gives null.
                                        // The neighbour's side of the old link is then not
                                        // disconnected, yet the slot is still overwritten below.
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            // RemoveConnection receives the old neighbour and the
                                            // VerbindungMit that AddCpInNextGruppe returned when
                                            // that link was made. It has to run before the slot is
                                            // replaced, because the replacement discards the old
                                            // VerbindungMit.
                                            m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                            // m_strRemovedId is a field, not a local. After the
                                            // model update, the tail of the method selects this ID
                                            // in the tree and clears the field again.
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // A new NextGruppeType replaces the old instance instead of
                                    // editing it. The old instance's VerbindungMit has already
                                    // been handed to RemoveConnection, and none of its values
                                    // carry over.
                                    refff.NextGruppe1 = new NextGruppeType();
                                    // The slot stores the dropped object's ID, not a reference.
                                    // The icon refresh below and any later disconnect resolve it
                                    // again through Form1.m_estwRoot.GetObjFRomId.
                                    refff.NextGruppe1.Item = facet.ID;
                                    // ItemElementName is computed from the dropped object. It
                                    // therefore follows the runtime type of facet, not the type of
                                    // m_objRef whose slot is being filled.
                                    refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // AddCpInNextGruppe gets the right-hand position, the dropped
                                    // object and the connection point whose number matches the
                                    // slot, here CP1 for NextGruppe1. Its result becomes
                                    // VerbindungMit, the value RemoveConnection receives when this
                                    // link is later replaced. Slot number and CP argument must
                                    // therefore be changed together.
                                    refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                    // A dropped Richtungswechselgruppe has its orientation
                                    // overwritten to suit the new link. This branch sets
                                    // Item1nach2 with IsShowConnector1. So does every other branch
                                    // except the Item1nach2 case of the Richtungswechselgruppe
                                    // branch, which sets Item2nach1 instead.
                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            // This write comes after AddCpInNextGruppe was called,
                                            // so that call saw the dropped object's previous
                                            // Einbaurichtung and IsShowConnector1. Only the object
                                            // is changed here; the VerbindungMit just stored is
                                            // not recomputed.
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }
                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben ||
                                    refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                                {
                                    // Item3rechtsoben and Item3rechtsunten route the right-hand
                                    // link through NextGruppe2. Example: a Weichengruppe with
                                    // Item3rechtsunten already points at group A in NextGruppe2. A
                                    // is disconnected, A's ID is kept for selection, and
                                    // NextGruppe2 is rewritten to the dropped object with CP2.
                                    if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                    {
                                        // As in the NextGruppe1 case, the lookup uses the ID
                                        // stored in the slot being replaced; NextGruppe1 of this
                                        // group is neither read nor written here.
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            // The old VerbindungMit of NextGruppe2 is passed on
                                            // before the slot object is replaced two statements
                                            // later.
                                            m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }

                                    // The same replacement as the NextGruppe1 case, only on
                                    // NextGruppe2. The other slots of this Weichengruppe keep
                                    // their links.
                                    refff.NextGruppe2 = new NextGruppeType();
                                    refff.NextGruppe2.Item = facet.ID;
                                    refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP2 pairs with NextGruppe2. With any other CP here, the
                                    // VerbindungMit stored for this slot would not match its
                                    // number, and RemoveConnection would later receive that
                                    // mismatched value.
                                    refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                    // The Richtungswechselgruppe fix-up is the same as for
                                    // NextGruppe1: the dropped object ends up Item1nach2 with
                                    // connector 1 shown, whatever it was before.
                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }
                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                                {
                                    // linksobenrechtsunten puts the right-hand neighbour into
                                    // NextGruppe1 with CP1, the same slot as Item3linksoben and
                                    // Item3linksunten.
                                    if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                    {
                                        // The stored ID may name an object that no longer
                                        // implements IRemoveNextGruppe or no longer exists. In
                                        // both cases rem is null and no removed ID is recorded for
                                        // this drop.
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // If NextGruppe1 was null or empty, the disconnect above was
                                    // skipped, and this line fills the slot for the first time.
                                    refff.NextGruppe1 = new NextGruppeType();
                                    refff.NextGruppe1.Item = facet.ID;
                                    refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP1 matches NextGruppe1, as in the Item3links case; the
                                    // diagonal and Item3 orientations share slot and connection
                                    // point.
                                    refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                    // The same reorientation of a dropped Richtungswechselgruppe
                                    // to Item1nach2 with connector 1 shown.
                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }
                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                                {
                                    // linksuntenrechtsoben mirrors the previous case and writes
                                    // NextGruppe2 with CP2, like Item3rechtsoben and
                                    // Item3rechtsunten.
                                    if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                    {
                                        // The neighbour currently held in NextGruppe2 is looked up
                                        // through the model root before anything is overwritten.
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe2 is replaced with a new object carrying the
                                    // dropped ID, element name and connection value.
                                    refff.NextGruppe2 = new NextGruppeType();
                                    refff.NextGruppe2.Item = facet.ID;
                                    refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP2 again matches the slot number written two lines above.
                                    refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                {
                                    // For Item1nach2 the right-hand side is slot 2, so NextGruppe2
                                    // with CP2. The Fahrstrassengruppe, Streckengruppe,
                                    // RelaisBlockgruppe and Schaltmittel branches below apply the
                                    // same rule for Item1nach2.
                                    if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                    {
                                        // An existing NextGruppe2 neighbour is resolved by ID so
                                        // that its side of the connection can be removed first.
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // The slot is rebuilt from the dropped object; the previous
                                    // target ID survives only in m_strRemovedId, and only if the
                                    // old neighbour implemented IRemoveNextGruppe.
                                    refff.NextGruppe2 = new NextGruppeType();
                                    refff.NextGruppe2.Item = facet.ID;
                                    refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP2 for NextGruppe2, recorded as VerbindungMit for a later
                                    // disconnect.
                                    refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                    // A dropped Richtungswechselgruppe becomes Item1nach2 with
                                    // connector 1 shown, as in the other Weichengruppe cases.
                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    // Item2nach1 reverses Item1nach2, so the right-hand neighbour
                                    // is held in slot 1: NextGruppe1 with CP1.
                                    if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                    {
                                        // The neighbour currently in NextGruppe1 is found by its
                                        // ID; if found and removable, it is disconnected with its
                                        // stored VerbindungMit.
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe1 now names the dropped object. NextGruppe2, which
                                    // Item1nach2 would have used, is left unchanged.
                                    refff.NextGruppe1 = new NextGruppeType();
                                    refff.NextGruppe1.Item = facet.ID;
                                    refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP1 stays paired with NextGruppe1, the same pairing the
                                    // Item3links and linksobenrechtsunten cases use.
                                    refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                    // The dropped Richtungswechselgruppe is again normalised to
                                    // Item1nach2 with connector 1 shown.
                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                                else if (refff.Type == ESTWRootWeichengruppeType.Schiebebuehne)
                                {
                                    // Reached only when Einbaurichtung matched none of the six
                                    // orientations above and Type is Schiebebuehne. Pos1 to Pos12
                                    // map to even slots: Pos n uses NextGruppe(2n) with CP(2n).
                                    // Example: Pos7 gives 2 × 7 = 14, so NextGruppe14 and CP14. A
                                    // Schiebebuehne set to anything outside Pos1..Pos12 gets no
                                    // slot change, yet ValueChanged is still set below.
                                    if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                                    {
                                        // Pos1: 2 × 1 = 2, so an existing NextGruppe2 link is the
                                        // one disconnected.
                                        if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe2 is rewritten here for Pos1. Odd slots
                                        // NextGruppe3 to NextGruppe23 are never written by this
                                        // handler, since only even numbers are reached from
                                        // Pos1..Pos12.
                                        refff.NextGruppe2 = new NextGruppeType();
                                        refff.NextGruppe2.Item = facet.ID;
                                        refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP2 keeps the 2n rule for n = 1; the CP number always
                                        // equals the slot number written just above.
                                        refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                        // A dropped Richtungswechselgruppe is set to Item1nach2
                                        // with connector 1 shown, as for every other Schiebebuehne
                                        // position.
                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                                    {
                                        // Pos2: 2 × 2 = 4, so NextGruppe4 is checked for an old
                                        // neighbour and then rewritten.
                                        if (refff.NextGruppe4 != null && !String.IsNullOrEmpty(refff.NextGruppe4.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe4.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe4.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // The old NextGruppe4 object is dropped and replaced; its
                                        // VerbindungMit was already passed to RemoveConnection if
                                        // the neighbour was removable.
                                        refff.NextGruppe4 = new NextGruppeType();
                                        refff.NextGruppe4.Item = facet.ID;
                                        refff.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP4 pairs with NextGruppe4 (2 × 2).
                                        refff.NextGruppe4.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP4);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                                    {
                                        // Pos3: 2 × 3 = 6, so NextGruppe6 and CP6.
                                        if (refff.NextGruppe6 != null && !String.IsNullOrEmpty(refff.NextGruppe6.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe6.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe6.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe6 receives the dropped ID; slots of the other
                                        // positions are untouched.
                                        refff.NextGruppe6 = new NextGruppeType();
                                        refff.NextGruppe6.Item = facet.ID;
                                        refff.NextGruppe6.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP6 matches slot 6.
                                        refff.NextGruppe6.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP6);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                                    {
                                        // Pos4: 2 × 4 = 8, so NextGruppe8 and CP8.
                                        if (refff.NextGruppe8 != null && !String.IsNullOrEmpty(refff.NextGruppe8.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe8.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe8.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe8 is rebuilt from the dropped object.
                                        refff.NextGruppe8 = new NextGruppeType();
                                        refff.NextGruppe8.Item = facet.ID;
                                        refff.NextGruppe8.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP8 matches slot 8.
                                        refff.NextGruppe8.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP8);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                                    {
                                        // Pos5: 2 × 5 = 10, so NextGruppe10 and CP10.
                                        if (refff.NextGruppe10 != null && !String.IsNullOrEmpty(refff.NextGruppe10.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe10.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe10.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe10 now refers to the dropped object by ID.
                                        refff.NextGruppe10 = new NextGruppeType();
                                        refff.NextGruppe10.Item = facet.ID;
                                        refff.NextGruppe10.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP10 matches slot 10.
                                        refff.NextGruppe10.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP10);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                                    {
                                        // Pos6: 2 × 6 = 12, so NextGruppe12 and CP12.
                                        if (refff.NextGruppe12 != null && !String.IsNullOrEmpty(refff.NextGruppe12.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe12.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe12.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe12 is replaced, not edited.
                                        refff.NextGruppe12 = new NextGruppeType();
                                        refff.NextGruppe12.Item = facet.ID;
                                        refff.NextGruppe12.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP12 matches slot 12.
                                        refff.NextGruppe12.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP12);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                                    {
                                        // Pos7: 2 × 7 = 14, so NextGruppe14 and CP14.
                                        if (refff.NextGruppe14 != null && !String.IsNullOrEmpty(refff.NextGruppe14.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe14.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe14.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe14 receives the dropped ID and element name.
                                        refff.NextGruppe14 = new NextGruppeType();
                                        refff.NextGruppe14.Item = facet.ID;
                                        refff.NextGruppe14.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP14 matches slot 14.
                                        refff.NextGruppe14.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP14);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                                    {
                                        // Pos8: 2 × 8 = 16, so NextGruppe16 and CP16.
                                        if (refff.NextGruppe16 != null && !String.IsNullOrEmpty(refff.NextGruppe16.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe16.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe16.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe16 is rebuilt from the dropped object.
                                        refff.NextGruppe16 = new NextGruppeType();
                                        refff.NextGruppe16.Item = facet.ID;
                                        refff.NextGruppe16.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP16 matches slot 16.
                                        refff.NextGruppe16.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP16);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                                    {
                                        // Pos9: 2 × 9 = 18, so NextGruppe18 and CP18.
                                        if (refff.NextGruppe18 != null && !String.IsNullOrEmpty(refff.NextGruppe18.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe18.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe18.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe18 now names the dropped object.
                                        refff.NextGruppe18 = new NextGruppeType();
                                        refff.NextGruppe18.Item = facet.ID;
                                        refff.NextGruppe18.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP18 matches slot 18.
                                        refff.NextGruppe18.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP18);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                                    {
                                        // Pos10: 2 × 10 = 20, so NextGruppe20 and CP20.
                                        if (refff.NextGruppe20 != null && !String.IsNullOrEmpty(refff.NextGruppe20.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe20.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe20.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe20 is replaced by a new slot object.
                                        refff.NextGruppe20 = new NextGruppeType();
                                        refff.NextGruppe20.Item = facet.ID;
                                        refff.NextGruppe20.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP20 matches slot 20.
                                        refff.NextGruppe20.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP20);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                                    {
                                        // Pos11: 2 × 11 = 22, so NextGruppe22 and CP22.
                                        if (refff.NextGruppe22 != null && !String.IsNullOrEmpty(refff.NextGruppe22.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe22.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe22.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe22 receives the dropped ID.
                                        refff.NextGruppe22 = new NextGruppeType();
                                        refff.NextGruppe22.Item = facet.ID;
                                        refff.NextGruppe22.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP22 matches slot 22.
                                        refff.NextGruppe22.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP22);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                                    {
                                        // Pos12 is the highest Schiebebuehne position handled: 2 ×
                                        // 12 = 24, so NextGruppe24 and CP24. This is also the
                                        // highest slot the Schiebebuehne branch writes, just below
                                        // the Drehscheibe range starting at 25.
                                        if (refff.NextGruppe24 != null && !String.IsNullOrEmpty(refff.NextGruppe24.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe24.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe24.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe24 is rebuilt from the dropped object.
                                        refff.NextGruppe24 = new NextGruppeType();
                                        refff.NextGruppe24.Item = facet.ID;
                                        refff.NextGruppe24.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP24 matches slot 24.
                                        refff.NextGruppe24.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP24);

                                        // The same Richtungswechselgruppe normalisation as for the
                                        // other positions.
                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                }

                                else if (refff.Type == ESTWRootWeichengruppeType.Drehscheibe)
                                {
                                    // Reached when Type is Drehscheibe and Einbaurichtung matched
                                    // none of the six orientations tested first. Unlike
                                    // Schiebebuehne, positions map one to one: Pos n uses
                                    // NextGruppe n and CP n for n from 25 to 48, e.g. Pos31 writes
                                    // NextGruppe31 with CP31. A Drehscheibe set to any other
                                    // value, such as Pos1 to Pos24, gets no slot change.
                                    if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos25)
                                    {
                                        // Pos25 is the first Drehscheibe position; an existing
                                        // NextGruppe25 neighbour is looked up and disconnected
                                        // first.
                                        if (refff.NextGruppe25 != null && !String.IsNullOrEmpty(refff.NextGruppe25.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe25.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe25.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe25 is replaced with the dropped object's ID.
                                        refff.NextGruppe25 = new NextGruppeType();
                                        refff.NextGruppe25.Item = facet.ID;
                                        refff.NextGruppe25.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP25 pairs with NextGruppe25; for Drehscheibe the CP
                                        // number equals the Pos number.
                                        refff.NextGruppe25.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP25);

                                        // A dropped Richtungswechselgruppe is set to Item1nach2
                                        // with connector 1 shown, as for every Drehscheibe
                                        // position.
                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos26)
                                    {
                                        // Pos26 uses NextGruppe26.
                                        if (refff.NextGruppe26 != null && !String.IsNullOrEmpty(refff.NextGruppe26.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe26.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe26.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe26 = new NextGruppeType();
                                        refff.NextGruppe26.Item = facet.ID;
                                        refff.NextGruppe26.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP26 matches slot and position 26.
                                        refff.NextGruppe26.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP26);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos27)
                                    {
                                        // Pos27 uses NextGruppe27.
                                        if (refff.NextGruppe27 != null && !String.IsNullOrEmpty(refff.NextGruppe27.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe27.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe27.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe27 = new NextGruppeType();
                                        refff.NextGruppe27.Item = facet.ID;
                                        refff.NextGruppe27.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP27 matches slot and position 27.
                                        refff.NextGruppe27.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP27);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos28)
                                    {
                                        // Pos28 uses NextGruppe28.
                                        if (refff.NextGruppe28 != null && !String.IsNullOrEmpty(refff.NextGruppe28.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe28.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe28.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe28 = new NextGruppeType();
                                        refff.NextGruppe28.Item = facet.ID;
                                        refff.NextGruppe28.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP28 matches slot and position 28.
                                        refff.NextGruppe28.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP28);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos29)
                                    {
                                        // Pos29 uses NextGruppe29.
                                        if (refff.NextGruppe29 != null && !String.IsNullOrEmpty(refff.NextGruppe29.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe29.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe29.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe29 = new NextGruppeType();
                                        refff.NextGruppe29.Item = facet.ID;
                                        refff.NextGruppe29.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP29 matches slot and position 29.
                                        refff.NextGruppe29.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP29);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos30)
                                    {
                                        // Pos30 uses NextGruppe30.
                                        if (refff.NextGruppe30 != null && !String.IsNullOrEmpty(refff.NextGruppe30.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe30.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe30.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe30 = new NextGruppeType();
                                        refff.NextGruppe30.Item = facet.ID;
                                        refff.NextGruppe30.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP30 matches slot and position 30.
                                        refff.NextGruppe30.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP30);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos31)
                                    {
                                        // Pos31 uses NextGruppe31.
                                        if (refff.NextGruppe31 != null && !String.IsNullOrEmpty(refff.NextGruppe31.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe31.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe31.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe31 = new NextGruppeType();
                                        refff.NextGruppe31.Item = facet.ID;
                                        refff.NextGruppe31.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP31 matches slot and position 31.
                                        refff.NextGruppe31.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP31);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos32)
                                    {
                                        // Pos32 uses NextGruppe32.
                                        if (refff.NextGruppe32 != null && !String.IsNullOrEmpty(refff.NextGruppe32.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe32.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe32.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe32 = new NextGruppeType();
                                        refff.NextGruppe32.Item = facet.ID;
                                        refff.NextGruppe32.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP32 matches slot and position 32.
                                        refff.NextGruppe32.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP32);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos33)
                                    {
                                        // Pos33 uses NextGruppe33.
                                        if (refff.NextGruppe33 != null && !String.IsNullOrEmpty(refff.NextGruppe33.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe33.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe33.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe33 = new NextGruppeType();
                                        refff.NextGruppe33.Item = facet.ID;
                                        refff.NextGruppe33.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP33 matches slot and position 33.
                                        refff.NextGruppe33.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP33);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos34)
                                    {
                                        // Pos34 uses NextGruppe34.
                                        if (refff.NextGruppe34 != null && !String.IsNullOrEmpty(refff.NextGruppe34.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe34.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe34.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe34 = new NextGruppeType();
                                        refff.NextGruppe34.Item = facet.ID;
                                        refff.NextGruppe34.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP34 matches slot and position 34.
                                        refff.NextGruppe34.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP34);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos35)
                                    {
                                        // Pos35 uses NextGruppe35.
                                        if (refff.NextGruppe35 != null && !String.IsNullOrEmpty(refff.NextGruppe35.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe35.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe35.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe35 = new NextGruppeType();
                                        refff.NextGruppe35.Item = facet.ID;
                                        refff.NextGruppe35.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP35 matches slot and position 35.
                                        refff.NextGruppe35.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP35);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos36)
                                    {
                                        // Pos36 uses NextGruppe36, the midpoint of the 24
                                        // Drehscheibe positions from 25 to 48.
                                        if (refff.NextGruppe36 != null && !String.IsNullOrEmpty(refff.NextGruppe36.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe36.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe36.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe36 = new NextGruppeType();
                                        refff.NextGruppe36.Item = facet.ID;
                                        refff.NextGruppe36.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP36 matches slot and position 36.
                                        refff.NextGruppe36.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP36);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos37)
                                    {
                                        // Pos37 uses NextGruppe37.
                                        if (refff.NextGruppe37 != null && !String.IsNullOrEmpty(refff.NextGruppe37.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe37.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe37.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe37 = new NextGruppeType();
                                        refff.NextGruppe37.Item = facet.ID;
                                        refff.NextGruppe37.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP37 matches slot and position 37.
                                        refff.NextGruppe37.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP37);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos38)
                                    {
                                        // Pos38 uses NextGruppe38.
                                        if (refff.NextGruppe38 != null && !String.IsNullOrEmpty(refff.NextGruppe38.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe38.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe38.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe38 = new NextGruppeType();
                                        refff.NextGruppe38.Item = facet.ID;
                                        refff.NextGruppe38.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP38 matches slot and position 38.
                                        refff.NextGruppe38.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP38);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos39)
                                    {
                                        // Pos39 uses NextGruppe39.
                                        if (refff.NextGruppe39 != null && !String.IsNullOrEmpty(refff.NextGruppe39.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe39.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe39.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe39 = new NextGruppeType();
                                        refff.NextGruppe39.Item = facet.ID;
                                        refff.NextGruppe39.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP39 matches slot and position 39.
                                        refff.NextGruppe39.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP39);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos40)
                                    {
                                        // Pos40 uses NextGruppe40.
                                        if (refff.NextGruppe40 != null && !String.IsNullOrEmpty(refff.NextGruppe40.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe40.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe40.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe40 = new NextGruppeType();
                                        refff.NextGruppe40.Item = facet.ID;
                                        refff.NextGruppe40.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP40 matches slot and position 40.
                                        refff.NextGruppe40.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP40);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos41)
                                    {
                                        // Pos41 uses NextGruppe41.
                                        if (refff.NextGruppe41 != null && !String.IsNullOrEmpty(refff.NextGruppe41.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe41.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe41.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe41 = new NextGruppeType();
                                        refff.NextGruppe41.Item = facet.ID;
                                        refff.NextGruppe41.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP41 matches slot and position 41.
                                        refff.NextGruppe41.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP41);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos42)
                                    {
                                        // Pos42 uses NextGruppe42.
                                        if (refff.NextGruppe42 != null && !String.IsNullOrEmpty(refff.NextGruppe42.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe42.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe42.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe42 = new NextGruppeType();
                                        refff.NextGruppe42.Item = facet.ID;
                                        refff.NextGruppe42.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP42 matches slot and position 42.
                                        refff.NextGruppe42.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP42);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos43)
                                    {
                                        // Pos43 uses NextGruppe43.
                                        if (refff.NextGruppe43 != null && !String.IsNullOrEmpty(refff.NextGruppe43.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe43.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe43.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe43 = new NextGruppeType();
                                        refff.NextGruppe43.Item = facet.ID;
                                        refff.NextGruppe43.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP43 matches slot and position 43.
                                        refff.NextGruppe43.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP43);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos44)
                                    {
                                        // Pos44 uses NextGruppe44.
                                        if (refff.NextGruppe44 != null && !String.IsNullOrEmpty(refff.NextGruppe44.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe44.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe44.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe44 = new NextGruppeType();
                                        refff.NextGruppe44.Item = facet.ID;
                                        refff.NextGruppe44.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP44 matches slot and position 44.
                                        refff.NextGruppe44.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP44);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos45)
                                    {
                                        // Pos45 uses NextGruppe45.
                                        if (refff.NextGruppe45 != null && !String.IsNullOrEmpty(refff.NextGruppe45.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe45.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe45.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe45 = new NextGruppeType();
                                        refff.NextGruppe45.Item = facet.ID;
                                        refff.NextGruppe45.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP45 matches slot and position 45.
                                        refff.NextGruppe45.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP45);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos46)
                                    {
                                        // Pos46 uses NextGruppe46.
                                        if (refff.NextGruppe46 != null && !String.IsNullOrEmpty(refff.NextGruppe46.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe46.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe46.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe46 = new NextGruppeType();
                                        refff.NextGruppe46.Item = facet.ID;
                                        refff.NextGruppe46.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP46 matches slot and position 46.
                                        refff.NextGruppe46.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP46);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos47)
                                    {
                                        // Pos47 uses NextGruppe47.
                                        if (refff.NextGruppe47 != null && !String.IsNullOrEmpty(refff.NextGruppe47.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe47.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe47.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe47 = new NextGruppeType();
                                        refff.NextGruppe47.Item = facet.ID;
                                        refff.NextGruppe47.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP47 matches slot and position 47.
                                        refff.NextGruppe47.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP47);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos48)
                                    {
                                        // Pos48 is the last position handled: NextGruppe48 with
                                        // CP48. Anything beyond it falls through with no slot
                                        // written.
                                        if (refff.NextGruppe48 != null && !String.IsNullOrEmpty(refff.NextGruppe48.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe48.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe48.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        refff.NextGruppe48 = new NextGruppeType();
                                        refff.NextGruppe48.Item = facet.ID;
                                        refff.NextGruppe48.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP48 matches slot and position 48.
                                        refff.NextGruppe48.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP48);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                }
                            }

                            // This runs after any Weichengruppe sub-branch, including the case
                            // where no orientation or Pos matched. The parent control is therefore
                            // marked changed even when no slot was relinked.
                            m_parentCtrl.ValueChanged = true;
                            // The dropped object is looked up again by ID in the model root and
                            // cast to IIconSelection. ConnectionObjRechts is assigned either way:
                            // if the ID is unknown or the object lacks IIconSelection, the field
                            // becomes null and no icon is drawn.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                // A new, empty SortedList and a null change_sigs are passed by
                                // reference. Neither is read again in this method after
                                // ActualizeSpurplanIcon returns.
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                // The dropped object's orientation is cached in a field and passed
                                // in explicitly. For a dropped Richtungswechselgruppe it is the
                                // value written a few lines earlier, not the one it had when
                                // dragged.
                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // pictureBoxRechts goes by reference together with the re-resolved
                                // object, so the right icon reflects the model after the relink,
                                // not the raw drag payload.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                        else if (m_objRef is ESTWRootGleisgruppe)
                        {
                            ESTWRootGleisgruppe refff = m_objRef as ESTWRootGleisgruppe;
                            if (refff != null)
                            {
                                // A Gleisgruppe has no orientation test: its right-hand neighbour
                                // is held in NextGruppe2. Example: a Gleisgruppe linked on the
                                // right to B gets B disconnected, B's ID kept, and NextGruppe2
                                // pointed at the dropped object with CP2.
                                if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                {
                                    // The existing right-hand neighbour is found through its
                                    // stored ID; a missing or non-removable object leaves rem
                                    // null.
                                    IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (rem != null)
                                    {
                                        // The old VerbindungMit is used before the slot object is
                                        // replaced below.
                                        m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = rem.ID;
                                    }

                                }
                                // NextGruppe2 is replaced with a new object for the dropped group.
                                refff.NextGruppe2 = new NextGruppeType();
                                refff.NextGruppe2.Item = facet.ID;
                                refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                // CP2 pairs with NextGruppe2; NextGruppe1 of the Gleisgruppe is
                                // not touched by a right-hand drop.
                                refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                // As for a Weichengruppe, a dropped Richtungswechselgruppe becomes
                                // Item1nach2 with connector 1 shown.
                                if (facet is ESTWRootRichtungswechselgruppe)
                                {
                                    ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                    if (ideggesub != null)
                                    {
                                        ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                        ideggesub.IsShowConnector1 = true;

                                    }

                                }
                            }
                            // A Gleisgruppe always reaches this point once its slot is written, so
                            // ValueChanged is set for every Gleisgruppe drop that passed the
                            // gates.
                            m_parentCtrl.ValueChanged = true;
                            // The icon source is re-resolved from the model by ID, as in the
                            // Weichengruppe branch.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                // The cached right-hand orientation comes from the object just
                                // linked.
                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Same icon refresh as the other branches, on the right-hand
                                // picture box.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }

                        else if (m_objRef is ESTWRootRichtungswechselgruppe)
                        {
                            ESTWRootRichtungswechselgruppe refff = m_objRef as ESTWRootRichtungswechselgruppe;
                            if (refff != null)
                            {
                                // A Richtungswechselgruppe has four cases. Item1nach2 with
                                // IsShowConnector1 writes NextGruppe2/CP2, and Item1nach2 without
                                // it writes NextGruppe1/CP1. Item2nach1 with IsShowConnector1
                                // writes NextGruppe1/CP1, and Item2nach1 without it writes
                                // NextGruppe2/CP2. Any other Einbaurichtung writes no slot, but
                                // ValueChanged is still set below.
                                if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                {
                                    // IsShowConnector1 flips which slot is the right-hand one for
                                    // the same orientation. Example: Item1nach2 with
                                    // IsShowConnector1 true uses slot 2, like an Item1nach2
                                    // Weichengruppe; with it false, slot 1 is used.
                                    if (refff.IsShowConnector1)
                                    {
                                        // An existing NextGruppe2 neighbour is disconnected first,
                                        // using the VerbindungMit stored with it.
                                        if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe2 is rebuilt from the dropped object.
                                        refff.NextGruppe2 = new NextGruppeType();
                                        refff.NextGruppe2.Item = facet.ID;
                                        refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP2 pairs with NextGruppe2.
                                        refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                        // The dropped Richtungswechselgruppe is reoriented based
                                        // on the orientation of m_objRef, not on which slot was
                                        // written.
                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                // Item2nach1 with IsShowConnector1 false is the
                                                // opposite of what every non-Richtungswechselgruppe
                                                // branch sets. Two Richtungswechselgruppe objects
                                                // linked in this case end up with opposite
                                                // orientations: m_objRef Item1nach2, the dropped one
                                                // Item2nach1.
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                                ideggesub.IsShowConnector1 = false;

                                            }

                                        }
                                    }
                                    else
                                    {

                                        // With connector 1 hidden, an Item1nach2
                                        // Richtungswechselgruppe takes its right-hand neighbour in
                                        // NextGruppe1.
                                        if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                        {
                                            // The current NextGruppe1 target, if any, is resolved
                                            // for disconnection.
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe1 now names the dropped object; NextGruppe2
                                        // keeps whatever it held.
                                        refff.NextGruppe1 = new NextGruppeType();
                                        refff.NextGruppe1.Item = facet.ID;
                                        refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP1 pairs with NextGruppe1.
                                        refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                // The same reversal as the connector-1 case: under
                                                // an Item1nach2 m_objRef, a dropped
                                                // Richtungswechselgruppe becomes Item2nach1 with
                                                // IsShowConnector1 false.
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                                ideggesub.IsShowConnector1 = false;

                                            }

                                        }
                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    // For Item2nach1 the slots swap relative to Item1nach2. With
                                    // connector 1 shown, the right-hand neighbour is in
                                    // NextGruppe1.
                                    if (refff.IsShowConnector1)
                                    {
                                        // The neighbour in NextGruppe1 is resolved and, if
                                        // removable, disconnected before the slot is replaced.
                                        if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                        {
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe1 is rebuilt from the dropped object.
                                        refff.NextGruppe1 = new NextGruppeType();
                                        refff.NextGruppe1.Item = facet.ID;
                                        refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP1 pairs with NextGruppe1.
                                        refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                // Under an Item2nach1 m_objRef the dropped
                                                // Richtungswechselgruppe becomes Item1nach2 with
                                                // connector 1 shown. That matches the rule of all
                                                // the non-Richtungswechselgruppe branches.
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;

                                            }

                                        }
                                    }
                                    else
                                    {

                                        // Item2nach1 with connector 1 hidden uses NextGruppe2, the
                                        // fourth of the four cases.
                                        if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                        {
                                            // The NextGruppe2 target, if any, is found and its
                                            // link removed on its side.
                                            IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                            if (rem != null)
                                            {
                                                m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                                m_strRemovedId = rem.ID;
                                            }

                                        }
                                        // NextGruppe2 is replaced with a new object for the
                                        // dropped group.
                                        refff.NextGruppe2 = new NextGruppeType();
                                        refff.NextGruppe2.Item = facet.ID;
                                        refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                        // CP2 pairs with NextGruppe2.
                                        refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                        if (facet is ESTWRootRichtungswechselgruppe)
                                        {
                                            ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                            if (ideggesub != null)
                                            {
                                                // Same outcome as the connector-1 case above:
                                                // Item1nach2 with connector 1 shown.
                                                ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                                ideggesub.IsShowConnector1 = true;
                                            }

                                        }
                                    }
                                }
                            }
                            // This is reached for any Richtungswechselgruppe orientation,
                            // including those that wrote no slot.
                            m_parentCtrl.ValueChanged = true;
                            // The icon source is re-resolved from the model. For a dropped
                            // Richtungswechselgruppe this yields the object whose orientation was
                            // just changed.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                // The cached value is the dropped object's orientation after any
                                // reorientation above.
                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Right-hand icon refresh with the freshly cached orientation.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                        else if (m_objRef is ESTWRootBahnuebergangsgruppe)
                        {
                            ESTWRootBahnuebergangsgruppe refff = m_objRef as ESTWRootBahnuebergangsgruppe;
                            if (refff != null)
                            {
                                // A Bahnuebergangsgruppe, like a Gleisgruppe, has a fixed
                                // right-hand slot: NextGruppe2 with CP2, whatever its orientation.
                                if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                {
                                    // The old NextGruppe2 neighbour is resolved so that
                                    // RemoveConnection can detach it.
                                    IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (rem != null)
                                    {
                                        m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = rem.ID;
                                    }

                                }
                                // NextGruppe2 is rebuilt from the dropped object.
                                refff.NextGruppe2 = new NextGruppeType();
                                refff.NextGruppe2.Item = facet.ID;
                                refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                // CP2 pairs with NextGruppe2.
                                refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                // A dropped Richtungswechselgruppe becomes Item1nach2 with
                                // connector 1 shown.
                                if (facet is ESTWRootRichtungswechselgruppe)
                                {
                                    ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                    if (ideggesub != null)
                                    {
                                        ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                        ideggesub.IsShowConnector1 = true;

                                    }

                                }
                            }
                            // ValueChanged is set after the slot write, once per accepted
                            // Bahnuebergangsgruppe drop.
                            m_parentCtrl.ValueChanged = true;
                            // The dropped object is re-resolved by ID; a null result leaves the
                            // right icon unchanged.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Right-hand icon refresh, as in the other branches.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                        else if (m_objRef is ESTWRootGleiskontakt)
                        {
                            ESTWRootGleiskontakt refff = m_objRef as ESTWRootGleiskontakt;
                            if (refff != null)
                            {
                                // A Gleiskontakt also uses the fixed right-hand slot NextGruppe2
                                // with CP2, with no orientation test.
                                if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                {
                                    // The current NextGruppe2 target is looked up by its stored
                                    // ID.
                                    IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (rem != null)
                                    {
                                        m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                        m_strRemovedId = rem.ID;
                                    }

                                }
                                // NextGruppe2 is replaced with a new slot for the dropped group.
                                refff.NextGruppe2 = new NextGruppeType();
                                refff.NextGruppe2.Item = facet.ID;
                                refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                // CP2 pairs with NextGruppe2.
                                refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                // A dropped Richtungswechselgruppe becomes Item1nach2 with
                                // connector 1 shown.
                                if (facet is ESTWRootRichtungswechselgruppe)
                                {
                                    ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                    if (ideggesub != null)
                                    {
                                        ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                        ideggesub.IsShowConnector1 = true;

                                    }

                                }
                            }
                            // The parent control is flagged as changed after the Gleiskontakt
                            // relink.
                            m_parentCtrl.ValueChanged = true;
                            // Re-resolving by ID ties the icon to the model entry with that ID,
                            // rather than the drag payload instance.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Right-hand icon refresh for the linked object.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                        else if (m_objRef is ESTWRootFahrstrassengruppe)
                        {
                            ESTWRootFahrstrassengruppe refff = m_objRef as ESTWRootFahrstrassengruppe;
                            if (refff != null)
                            {
                                // Fahrstrassengruppe uses the two-way rule: Item1nach2 writes
                                // NextGruppe2/CP2 and Item2nach1 writes NextGruppe1/CP1. Any other
                                // orientation writes no slot, but the parent is still flagged
                                // below.
                                if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                {
                                    // The NextGruppe2 neighbour, if any, is disconnected before
                                    // replacement.
                                    if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe2 now names the dropped object.
                                    refff.NextGruppe2 = new NextGruppeType();
                                    refff.NextGruppe2.Item = facet.ID;
                                    refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP2 pairs with NextGruppe2.
                                    refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                    // A dropped Richtungswechselgruppe becomes Item1nach2 with
                                    // connector 1 shown.
                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    // With Item2nach1 the right-hand neighbour sits in
                                    // NextGruppe1.
                                    if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe1 is rebuilt from the dropped object; NextGruppe2
                                    // is untouched.
                                    refff.NextGruppe1 = new NextGruppeType();
                                    refff.NextGruppe1.Item = facet.ID;
                                    refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP1 pairs with NextGruppe1.
                                    refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                            }

                            // Set regardless of whether either orientation case matched.
                            m_parentCtrl.ValueChanged = true;
                            // The icon source is re-resolved by ID, as elsewhere.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Right-hand icon refresh.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                        else if (m_objRef is ESTWRootStreckengruppe)
                        {
                            ESTWRootStreckengruppe refff = m_objRef as ESTWRootStreckengruppe;
                            if (refff != null)
                            {
                                // Streckengruppe follows the same two-way rule as
                                // Fahrstrassengruppe: Item1nach2 uses slot 2, Item2nach1 uses slot
                                // 1.
                                if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                {
                                    // Any existing NextGruppe2 link is detached first.
                                    if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe2 is replaced with a new slot for the dropped
                                    // group.
                                    refff.NextGruppe2 = new NextGruppeType();
                                    refff.NextGruppe2.Item = facet.ID;
                                    refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP2 pairs with NextGruppe2.
                                    refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    // Item2nach1 uses NextGruppe1 for the right-hand neighbour.
                                    if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe1 is rebuilt from the dropped object.
                                    refff.NextGruppe1 = new NextGruppeType();
                                    refff.NextGruppe1.Item = facet.ID;
                                    refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP1 pairs with NextGruppe1.
                                    refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                            }
                            // The parent control is flagged even if the Streckengruppe had another
                            // orientation and no slot was written.
                            m_parentCtrl.ValueChanged = true;
                            // The linked object is resolved again by ID for the icon refresh.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Right-hand icon refresh.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                        else if (m_objRef is ESTWRootRelaisBlockgruppe)
                        {
                            ESTWRootRelaisBlockgruppe refff = m_objRef as ESTWRootRelaisBlockgruppe;
                            if (refff != null)
                            {
                                // RelaisBlockgruppe uses the same two-way rule: Item1nach2 writes
                                // NextGruppe2/CP2, Item2nach1 writes NextGruppe1/CP1.
                                if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                {
                                    // The current NextGruppe2 neighbour, if any, is detached.
                                    if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe2 is rebuilt from the dropped object.
                                    refff.NextGruppe2 = new NextGruppeType();
                                    refff.NextGruppe2.Item = facet.ID;
                                    refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP2 pairs with NextGruppe2.
                                    refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    // Item2nach1 places the right-hand neighbour in NextGruppe1.
                                    if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe1 is replaced with a new slot for the dropped
                                    // group.
                                    refff.NextGruppe1 = new NextGruppeType();
                                    refff.NextGruppe1.Item = facet.ID;
                                    refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP1 pairs with NextGruppe1.
                                    refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                            }
                            // Flagged after any RelaisBlockgruppe drop that passed the gates.
                            m_parentCtrl.ValueChanged = true;
                            // Re-resolution by ID feeds the icon refresh.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Right-hand icon refresh.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                        else if (m_objRef is ESTWRootPrellbockgruppe)
                        {
                            ESTWRootPrellbockgruppe refff = m_objRef as ESTWRootPrellbockgruppe;
                            if (refff != null)
                            {
                                // A Prellbockgruppe takes a right-hand neighbour only when its
                                // Einbaurichtung is Item1rechts, using NextGruppe1 with CP1. For
                                // any other orientation no slot is touched, yet ValueChanged is
                                // still set and the icon refreshed below.
                                if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1rechts)
                                {
                                    // An existing NextGruppe1 neighbour is detached first.
                                    if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe1 is rebuilt from the dropped object.
                                    refff.NextGruppe1 = new NextGruppeType();
                                    refff.NextGruppe1.Item = facet.ID;
                                    refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP1 pairs with NextGruppe1.
                                    refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                    // A dropped Richtungswechselgruppe becomes Item1nach2 with
                                    // connector 1 shown.
                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                            }
                            // Reached for any Prellbockgruppe orientation, including those that
                            // wrote nothing.
                            m_parentCtrl.ValueChanged = true;
                            // The dropped object is re-resolved; if the lookup returns null, no
                            // icon is drawn.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Right-hand icon refresh.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                        else if (m_objRef is ESTWRootSchaltmittel)
                        {
                            ESTWRootSchaltmittel refff = m_objRef as ESTWRootSchaltmittel;
                            if (refff != null)
                            {
                                // Schaltmittel uses the two-way rule: Item1nach2 writes
                                // NextGruppe2/CP2, Item2nach1 writes NextGruppe1/CP1.
                                if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                                {
                                    // The NextGruppe2 neighbour, if any, is detached before
                                    // replacement.
                                    if (refff.NextGruppe2 != null && !String.IsNullOrEmpty(refff.NextGruppe2.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe2.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe2.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe2 is rebuilt from the dropped object.
                                    refff.NextGruppe2 = new NextGruppeType();
                                    refff.NextGruppe2.Item = facet.ID;
                                    refff.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP2 pairs with NextGruppe2.
                                    refff.NextGruppe2.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP2);

                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                                else if (refff.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    // Item2nach1 places the right-hand neighbour in NextGruppe1.
                                    if (refff.NextGruppe1 != null && !String.IsNullOrEmpty(refff.NextGruppe1.Item))
                                    {
                                        IRemoveNextGruppe rem = Form1.m_estwRoot.GetObjFRomId(refff.NextGruppe1.Item) as IRemoveNextGruppe;
                                        if (rem != null)
                                        {
                                            m_form1.RemoveConnection(rem, refff.NextGruppe1.VerbindungMit);
                                            m_strRemovedId = rem.ID;
                                        }

                                    }
                                    // NextGruppe1 is replaced with a new slot for the dropped
                                    // group.
                                    refff.NextGruppe1 = new NextGruppeType();
                                    refff.NextGruppe1.Item = facet.ID;
                                    refff.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(facet);
                                    // CP1 pairs with NextGruppe1.
                                    refff.NextGruppe1.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpRechts, facet, ConnectionPoint.CP1);

                                    if (facet is ESTWRootRichtungswechselgruppe)
                                    {
                                        ESTWRootRichtungswechselgruppe ideggesub = facet as ESTWRootRichtungswechselgruppe;
                                        if (ideggesub != null)
                                        {
                                            ideggesub.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                                            ideggesub.IsShowConnector1 = true;

                                        }

                                    }
                                }
                            }
                            // The parent control is flagged after the Schaltmittel branch, matched
                            // orientation or not.
                            m_parentCtrl.ValueChanged = true;
                            // The icon source is re-resolved by ID.
                            ConnectionObjRechts = Form1.m_estwRoot.GetObjFRomId(facet.ID) as IIconSelection;
                            if (ConnectionObjRechts != null)
                            {
                                System.Collections.SortedList change_tracks = new System.Collections.SortedList();
                                change_tracks.Clear();

                                m_currentEstwRootPrellbockgruppeEinbaurichtungRechts = ConnectionObjRechts.Einbaurichtung;

                                System.Collections.SortedList change_sigs = null;
                                // Right-hand icon refresh, the last branch-specific step before
                                // the shared tail.
                                ActualizeSpurplanIcon(ref change_tracks, ref change_sigs, ref pictureBoxRechts, m_currentEstwRootPrellbockgruppeEinbaurichtungRechts, ConnectionObjRechts);
                            }
                        }
                    }
                }
            }
            // The tail runs for every drop, whether or not the gates passed, so the tree is
            // validated even after a rejected drop.
            m_form1.ValidateTreeViewBasisgruppen();
            // Actualize runs after the model and the right icon have been updated, so it works
            // from the new NextGruppe links.
            Actualize();
            // m_strRemovedId is set only when an occupied slot was replaced and its old neighbour
            // implemented IRemoveNextGruppe. In that case the detached neighbour is selected in
            // the tree.
            if (!String.IsNullOrEmpty(m_strRemovedId))
            {
                m_form1.SelectTreeView(m_strRemovedId);
                // Clearing the field after use stops a later drop that replaces nothing from
                // selecting this ID again.
                m_strRemovedId = null;
            }
        }


    }
}
