/*
 * Detaches a neighbour from the element shown in this control when a drag leaves the left picture
 * box, provided the control has a parent and removal on drop is switched on. The runtime type of
 * m_objRef decides which branch runs; inside it, the Einbaurichtung (for ESTWRootWeichengruppe
 * also its Type, for ESTWRootRichtungswechselgruppe also IsShowConnector1) picks exactly one
 * NextGruppe slot to read. A slot whose Item id is set is resolved through
 * Form1.m_estwRoot.GetObjFRomId, the neighbour found is passed with the slot's VerbindungMit to
 * m_form1.RemoveConnection, and its ID is stored in m_strRemovedId. Each handled type then sets
 * m_parentCtrl.ValueChanged. Every call, whether or not a connection was removed, ends with
 * m_form1.ValidateTreeViewBasisgruppen followed by Actualize.
 */
using ESTWSpurplanEditor.Properties;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// DragLeave handler for pictureBoxLinks; sender and e are not read, so the outcome depends
        /// only on the fields m_parentCtrl, m_bRemoveDrop, m_objRef, m_form1 and the shared
        /// Form1.m_estwRoot. At most one RemoveConnection call happens per invocation, because each
        /// type branch and each direction chain below is exclusive. m_strRemovedId is assigned only
        /// when that call is made; on any other path this method leaves the field as it was.
        /// </summary>
        private void pictureBoxLinks_DragLeave(object sender, System.EventArgs e)
        {
            // Both conditions must hold before any connection is touched. Each handled type writes
            // m_parentCtrl.ValueChanged, so the null check keeps those writes from dereferencing a
            // missing parent, and m_bRemoveDrop switches removal on for this control. If either
            // condition fails, control drops straight to the two calls at the end of the method.
            if (this.m_parentCtrl != null && this.m_bRemoveDrop)
            {
                // The type tests run in a fixed order and the first match wins, so an object that
                // passes more than one of these is tests is handled by the earliest branch only.
                // If m_objRef is null or matches none of the listed types, no slot is read and
                // ValueChanged is not set, but the closing calls still run.
                if (this.m_objRef is ESTWRootWeichengruppe)
                {
                    // A direct cast is used here; the is test just before it already guarantees
                    // that the cast succeeds.
                    ESTWRootWeichengruppe eSTWRootWeichengruppe = (ESTWRootWeichengruppe)this.m_objRef;
                    // The six Einbaurichtung tests are checked before the Type test for
                    // Schiebebuehne. A Schiebebuehne whose Einbaurichtung is one of these six
                    // values is therefore handled by the matching direction branch, not by the Pos
                    // table further down. For Item3linksoben and Item3linksunten the slot read is
                    // NextGruppe2.
                    if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben || eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
                    {
                        // A slot counts as connected only when the NextGruppe object exists and
                        // its Item id is neither null nor empty. An unset slot skips the lookup,
                        // so nothing is removed and m_strRemovedId is not written.
                        if (eSTWRootWeichengruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe2.Item))
                        {
                            // The stored id is turned back into an object through the global root.
                            // The as cast gives null when the lookup returns null or returns an
                            // object that does not implement IRemoveNextGruppe; both cases are
                            // skipped without an error.
                            IRemoveNextGruppe removeNextGruppe = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe != null)
                            {
                                // The neighbour, not m_objRef itself, is handed to
                                // RemoveConnection, together with the VerbindungMit value stored
                                // in this group's own slot entry.
                                this.m_form1.RemoveConnection(removeNextGruppe, eSTWRootWeichengruppe.NextGruppe2.VerbindungMit);
                                // The id is read from the neighbour after RemoveConnection has
                                // returned and records which element this drag leave detached.
                                this.m_strRemovedId = removeNextGruppe.ID;
                            }
                        }
                    }
                    else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben || eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                    {
                        // The two Item3rechts values read NextGruppe1, the counterpart of the
                        // Item3links case above. For example, Item3rechtsunten reads NextGruppe1,
                        // while Item3linksunten reads NextGruppe2.
                        if (eSTWRootWeichengruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe1.Item))
                        {
                            // Same lookup pattern as for NextGruppe2, applied to the first slot.
                            IRemoveNextGruppe removeNextGruppe2 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe2 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe2, eSTWRootWeichengruppe.NextGruppe1.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe2.ID;
                            }
                        }
                    }
                    else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                    {
                        // linksobenrechtsunten reads the same slot, NextGruppe2, as the Item3links
                        // values.
                        if (eSTWRootWeichengruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe2.Item))
                        {
                            IRemoveNextGruppe removeNextGruppe3 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe3 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe3, eSTWRootWeichengruppe.NextGruppe2.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe3.ID;
                            }
                        }
                    }
                    else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                    {
                        // linksuntenrechtsoben reads NextGruppe1, like the Item3rechts values.
                        if (eSTWRootWeichengruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe1.Item))
                        {
                            IRemoveNextGruppe removeNextGruppe4 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe4 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe4, eSTWRootWeichengruppe.NextGruppe1.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe4.ID;
                            }
                        }
                    }
                    else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                    {
                        // Item1nach2 reads NextGruppe1. The same direction value selects
                        // NextGruppe1 in the Fahrstrassen, Strecken, RelaisBlock and Schaltmittel
                        // branches further down.
                        if (eSTWRootWeichengruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe1.Item))
                        {
                            IRemoveNextGruppe removeNextGruppe5 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe5 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe5, eSTWRootWeichengruppe.NextGruppe1.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe5.ID;
                            }
                        }
                    }
                    else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                    {
                        // Item2nach1 reads NextGruppe2, consistent with how the other types treat
                        // this direction. This is the last direction test; anything not matched so
                        // far goes on to the Type test or to the plain Pos table.
                        if (eSTWRootWeichengruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe2.Item))
                        {
                            IRemoveNextGruppe removeNextGruppe6 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe6 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe6, eSTWRootWeichengruppe.NextGruppe2.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe6.ID;
                            }
                        }
                    }
                    else if (eSTWRootWeichengruppe.Type == ESTWRootWeichengruppeType.Schiebebuehne)
                    {
                        // Reached only for a Schiebebuehne whose Einbaurichtung matched none of
                        // the six direction values. Pos1 to Pos12 map onto the odd slots only,
                        // using NextGruppe(2n − 1): Pos1 reads NextGruppe1, Pos2 reads
                        // NextGruppe3, and so on up to Pos12.
                        if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                        {
                            // Pos1 gives 2·1 − 1 = 1, the same slot a non-Schiebebuehne at Pos1
                            // would use.
                            if (eSTWRootWeichengruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe1.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe7 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe7 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe7, eSTWRootWeichengruppe.NextGruppe1.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe7.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                        {
                            // Pos2 gives 2·2 − 1 = 3, so NextGruppe3 is read rather than
                            // NextGruppe2.
                            if (eSTWRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe3.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe8 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe8 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe8, eSTWRootWeichengruppe.NextGruppe3.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe8.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                        {
                            // Pos3 gives 2·3 − 1 = 5, so NextGruppe5 is read.
                            if (eSTWRootWeichengruppe.NextGruppe5 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe5.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe9 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe5.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe9 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe9, eSTWRootWeichengruppe.NextGruppe5.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe9.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                        {
                            // Pos4 gives 2·4 − 1 = 7. Even slots such as NextGruppe4 or
                            // NextGruppe8 are never read anywhere in this Schiebebuehne table.
                            if (eSTWRootWeichengruppe.NextGruppe7 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe7.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe10 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe7.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe10 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe10, eSTWRootWeichengruppe.NextGruppe7.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe10.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                        {
                            // Pos5 gives 2·5 − 1 = 9, so NextGruppe9 is read.
                            if (eSTWRootWeichengruppe.NextGruppe9 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe9.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe11 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe9.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe11 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe11, eSTWRootWeichengruppe.NextGruppe9.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe11.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                        {
                            // Pos6 gives 2·6 − 1 = 11, so NextGruppe11 is read.
                            if (eSTWRootWeichengruppe.NextGruppe11 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe11.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe12 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe11.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe12 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe12, eSTWRootWeichengruppe.NextGruppe11.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe12.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                        {
                            // Pos7 gives 2·7 − 1 = 13. A non-Schiebebuehne at Pos7 would read
                            // NextGruppe7 instead, so the Type test above decides which slot
                            // number a given Pos value maps to.
                            if (eSTWRootWeichengruppe.NextGruppe13 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe13.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe13 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe13.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe13 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe13, eSTWRootWeichengruppe.NextGruppe13.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe13.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                        {
                            // Pos8 gives 2·8 − 1 = 15, so NextGruppe15 is read.
                            if (eSTWRootWeichengruppe.NextGruppe15 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe15.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe14 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe15.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe14 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe14, eSTWRootWeichengruppe.NextGruppe15.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe14.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                        {
                            // Pos9 gives 2·9 − 1 = 17, so NextGruppe17 is read.
                            if (eSTWRootWeichengruppe.NextGruppe17 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe17.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe15 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe17.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe15 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe15, eSTWRootWeichengruppe.NextGruppe17.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe15.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                        {
                            // Pos10 gives 2·10 − 1 = 19, so NextGruppe19 is read.
                            if (eSTWRootWeichengruppe.NextGruppe19 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe19.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe16 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe19.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe16 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe16, eSTWRootWeichengruppe.NextGruppe19.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe16.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                        {
                            // Pos11 gives 2·11 − 1 = 21, so NextGruppe21 is read.
                            if (eSTWRootWeichengruppe.NextGruppe21 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe21.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe17 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe21.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe17 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe17, eSTWRootWeichengruppe.NextGruppe21.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe17.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                        {
                            // Pos12 gives 2·12 − 1 = 23 and is the last Schiebebuehne case. A
                            // Schiebebuehne at Pos13 or higher matches no branch here, so no slot
                            // is read, but ValueChanged is still set after the chain.
                            if (eSTWRootWeichengruppe.NextGruppe23 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe23.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe18 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe23.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe18 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe18, eSTWRootWeichengruppe.NextGruppe23.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe18.ID;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other Weichengruppe lands here: its Type is not Schiebebuehne and
                        // its Einbaurichtung is none of the six direction values. Pos values map
                        // one to one onto slots, so PosN reads NextGruppeN, and Pos7 reads
                        // NextGruppe7 here. An Einbaurichtung outside Pos1 to Pos24 matches
                        // nothing and removes no connection.
                        if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                        {
                            // Pos1 uses NextGruppe1, which is also the slot Pos1 uses in the
                            // Schiebebuehne table; from Pos2 onward the two tables read different
                            // slots.
                            if (eSTWRootWeichengruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe1.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe19 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe19 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe19, eSTWRootWeichengruppe.NextGruppe1.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe19.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                        {
                            // Pos2 reads NextGruppe2 here, an even slot that a Schiebebuehne at
                            // Pos2 would not use.
                            if (eSTWRootWeichengruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe2.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe20 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe20 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe20, eSTWRootWeichengruppe.NextGruppe2.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe20.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                        {
                            // Pos3 reads NextGruppe3, the slot a Schiebebuehne reaches with Pos2,
                            // so the same slot number can belong to different Pos values depending
                            // on Type.
                            if (eSTWRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe3.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe21 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe21 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe21, eSTWRootWeichengruppe.NextGruppe3.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe21.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                        {
                            // Pos4 reads NextGruppe4; the direct mapping continues without gaps
                            // through Pos24.
                            if (eSTWRootWeichengruppe.NextGruppe4 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe4.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe22 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe4.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe22 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe22, eSTWRootWeichengruppe.NextGruppe4.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe22.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                        {
                            // Pos5 reads NextGruppe5; the guard and lookup follow the same null
                            // and empty-id rules as every other slot.
                            if (eSTWRootWeichengruppe.NextGruppe5 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe5.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe23 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe5.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe23 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe23, eSTWRootWeichengruppe.NextGruppe5.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe23.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                        {
                            // Pos6 reads NextGruppe6.
                            if (eSTWRootWeichengruppe.NextGruppe6 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe6.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe24 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe6.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe24 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe24, eSTWRootWeichengruppe.NextGruppe6.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe24.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                        {
                            // Pos7 reads NextGruppe7.
                            if (eSTWRootWeichengruppe.NextGruppe7 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe7.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe25 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe7.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe25 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe25, eSTWRootWeichengruppe.NextGruppe7.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe25.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                        {
                            // Pos8 reads NextGruppe8; if the neighbour id is set but does not
                            // resolve to an IRemoveNextGruppe, the branch ends without a removal.
                            if (eSTWRootWeichengruppe.NextGruppe8 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe8.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe26 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe8.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe26 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe26, eSTWRootWeichengruppe.NextGruppe8.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe26.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                        {
                            // Pos9 reads NextGruppe9.
                            if (eSTWRootWeichengruppe.NextGruppe9 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe9.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe27 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe9.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe27 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe27, eSTWRootWeichengruppe.NextGruppe9.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe27.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                        {
                            // Pos10 reads NextGruppe10.
                            if (eSTWRootWeichengruppe.NextGruppe10 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe10.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe28 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe10.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe28 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe28, eSTWRootWeichengruppe.NextGruppe10.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe28.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                        {
                            // Pos11 reads NextGruppe11.
                            if (eSTWRootWeichengruppe.NextGruppe11 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe11.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe29 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe11.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe29 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe29, eSTWRootWeichengruppe.NextGruppe11.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe29.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                        {
                            // Pos12 reads NextGruppe12. The Schiebebuehne table stops at Pos12,
                            // but this table continues to Pos24.
                            if (eSTWRootWeichengruppe.NextGruppe12 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe12.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe30 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe12.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe30 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe30, eSTWRootWeichengruppe.NextGruppe12.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe30.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos13)
                        {
                            // Pos13 reads NextGruppe13. The Schiebebuehne table reaches this slot
                            // with Pos7.
                            if (eSTWRootWeichengruppe.NextGruppe13 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe13.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe31 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe13.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe31 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe31, eSTWRootWeichengruppe.NextGruppe13.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe31.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos14)
                        {
                            // Pos14 reads NextGruppe14.
                            if (eSTWRootWeichengruppe.NextGruppe14 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe14.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe32 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe14.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe32 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe32, eSTWRootWeichengruppe.NextGruppe14.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe32.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos15)
                        {
                            // Pos15 reads NextGruppe15.
                            if (eSTWRootWeichengruppe.NextGruppe15 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe15.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe33 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe15.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe33 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe33, eSTWRootWeichengruppe.NextGruppe15.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe33.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos16)
                        {
                            // Pos16 reads NextGruppe16.
                            if (eSTWRootWeichengruppe.NextGruppe16 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe16.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe34 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe16.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe34 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe34, eSTWRootWeichengruppe.NextGruppe16.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe34.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos17)
                        {
                            // Pos17 reads NextGruppe17.
                            if (eSTWRootWeichengruppe.NextGruppe17 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe17.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe35 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe17.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe35 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe35, eSTWRootWeichengruppe.NextGruppe17.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe35.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos18)
                        {
                            // Pos18 reads NextGruppe18.
                            if (eSTWRootWeichengruppe.NextGruppe18 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe18.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe36 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe18.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe36 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe36, eSTWRootWeichengruppe.NextGruppe18.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe36.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos19)
                        {
                            // Pos19 reads NextGruppe19.
                            if (eSTWRootWeichengruppe.NextGruppe19 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe19.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe37 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe19.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe37 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe37, eSTWRootWeichengruppe.NextGruppe19.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe37.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos20)
                        {
                            // Pos20 reads NextGruppe20.
                            if (eSTWRootWeichengruppe.NextGruppe20 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe20.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe38 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe20.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe38 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe38, eSTWRootWeichengruppe.NextGruppe20.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe38.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos21)
                        {
                            // Pos21 reads NextGruppe21.
                            if (eSTWRootWeichengruppe.NextGruppe21 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe21.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe39 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe21.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe39 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe39, eSTWRootWeichengruppe.NextGruppe21.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe39.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos22)
                        {
                            // Pos22 reads NextGruppe22.
                            if (eSTWRootWeichengruppe.NextGruppe22 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe22.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe40 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe22.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe40 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe40, eSTWRootWeichengruppe.NextGruppe22.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe40.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos23)
                        {
                            // Pos23 reads NextGruppe23, the highest slot the Schiebebuehne table
                            // can also reach.
                            if (eSTWRootWeichengruppe.NextGruppe23 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe23.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe41 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe23.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe41 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe41, eSTWRootWeichengruppe.NextGruppe23.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe41.ID;
                                }
                            }
                        }
                        else if (eSTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos24 && eSTWRootWeichengruppe.NextGruppe24 != null && !string.IsNullOrEmpty(eSTWRootWeichengruppe.NextGruppe24.Item))
                        {
                            // For Pos24 the slot check is folded into the else-if condition
                            // instead of being nested. A Pos24 group with an empty NextGruppe24
                            // therefore just ends the chain, which gives the same result as the
                            // nested form used for Pos1 to Pos23.
                            IRemoveNextGruppe removeNextGruppe42 = Form1.m_estwRoot.GetObjFRomId(eSTWRootWeichengruppe.NextGruppe24.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe42 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe42, eSTWRootWeichengruppe.NextGruppe24.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe42.ID;
                            }
                        }
                    }
                    // Set after the whole Weichengruppe chain, so the parent is marked changed on
                    // every pass through this branch, even when no direction or Pos value matched
                    // or the slot was empty.
                    this.m_parentCtrl.ValueChanged = true;
                }
                else if (this.m_objRef is ESTWRootGleisgruppe)
                {
                    // The as cast follows a successful is test, so the null check below always
                    // passes for this value.
                    ESTWRootGleisgruppe eSTWRootGleisgruppe = this.m_objRef as ESTWRootGleisgruppe;
                    if (eSTWRootGleisgruppe != null)
                    {
                        // A Gleisgruppe has no direction-dependent choice: NextGruppe1 is the only
                        // slot considered, whatever its Einbaurichtung or other settings.
                        if (eSTWRootGleisgruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootGleisgruppe.NextGruppe1.Item))
                        {
                            IRemoveNextGruppe removeNextGruppe43 = Form1.m_estwRoot.GetObjFRomId(eSTWRootGleisgruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe43 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe43, eSTWRootGleisgruppe.NextGruppe1.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe43.ID;
                            }
                        }
                        // Here ValueChanged is set inside the null check. Because the cast cannot
                        // produce null after the is test, the parent is still flagged on every
                        // pass.
                        this.m_parentCtrl.ValueChanged = true;
                    }
                }
                else if (this.m_objRef is ESTWRootRichtungswechselgruppe)
                {
                    // Richtungswechselgruppe combines Einbaurichtung with IsShowConnector1 to pick
                    // the slot.
                    ESTWRootRichtungswechselgruppe eSTWRootRichtungswechselgruppe = this.m_objRef as ESTWRootRichtungswechselgruppe;
                    if (eSTWRootRichtungswechselgruppe != null)
                    {
                        // Item1nach2 with IsShowConnector1 set reads NextGruppe1, and without it
                        // reads NextGruppe2; Item2nach1 swaps the pair. Any other Einbaurichtung
                        // leaves this group untouched.
                        if (eSTWRootRichtungswechselgruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                        {
                            // Flag set with Item1nach2: the first slot is the one detached.
                            if (eSTWRootRichtungswechselgruppe.IsShowConnector1)
                            {
                                if (eSTWRootRichtungswechselgruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootRichtungswechselgruppe.NextGruppe1.Item))
                                {
                                    IRemoveNextGruppe removeNextGruppe44 = Form1.m_estwRoot.GetObjFRomId(eSTWRootRichtungswechselgruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                    if (removeNextGruppe44 != null)
                                    {
                                        this.m_form1.RemoveConnection(removeNextGruppe44, eSTWRootRichtungswechselgruppe.NextGruppe1.VerbindungMit);
                                        this.m_strRemovedId = removeNextGruppe44.ID;
                                    }
                                }
                            }
                            else if (eSTWRootRichtungswechselgruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootRichtungswechselgruppe.NextGruppe2.Item))
                            {
                                // Reached for Item1nach2 with IsShowConnector1 false; NextGruppe2
                                // is resolved and passed on with its own VerbindungMit.
                                IRemoveNextGruppe removeNextGruppe45 = Form1.m_estwRoot.GetObjFRomId(eSTWRootRichtungswechselgruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe45 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe45, eSTWRootRichtungswechselgruppe.NextGruppe2.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe45.ID;
                                }
                            }
                        }
                        else if (eSTWRootRichtungswechselgruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                        {
                            // For Item2nach1 the same flag selects the opposite slot: set means
                            // NextGruppe2.
                            if (eSTWRootRichtungswechselgruppe.IsShowConnector1)
                            {
                                if (eSTWRootRichtungswechselgruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootRichtungswechselgruppe.NextGruppe2.Item))
                                {
                                    // Item2nach1 with the flag set resolves the second slot; an id
                                    // that does not resolve to an IRemoveNextGruppe leaves
                                    // m_strRemovedId unchanged.
                                    IRemoveNextGruppe removeNextGruppe46 = Form1.m_estwRoot.GetObjFRomId(eSTWRootRichtungswechselgruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                                    if (removeNextGruppe46 != null)
                                    {
                                        this.m_form1.RemoveConnection(removeNextGruppe46, eSTWRootRichtungswechselgruppe.NextGruppe2.VerbindungMit);
                                        this.m_strRemovedId = removeNextGruppe46.ID;
                                    }
                                }
                            }
                            else if (eSTWRootRichtungswechselgruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootRichtungswechselgruppe.NextGruppe1.Item))
                            {
                                // Item2nach1 with IsShowConnector1 false falls back to
                                // NextGruppe1. For example, Item2nach1 with the flag cleared
                                // detaches the neighbour in NextGruppe1, the slot Item1nach2 would
                                // use with the flag set.
                                IRemoveNextGruppe removeNextGruppe47 = Form1.m_estwRoot.GetObjFRomId(eSTWRootRichtungswechselgruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe47 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe47, eSTWRootRichtungswechselgruppe.NextGruppe1.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe47.ID;
                                }
                            }
                        }
                    }
                    // Placed outside the null check, so it runs for every Richtungswechselgruppe,
                    // whether or not its direction matched a case.
                    this.m_parentCtrl.ValueChanged = true;
                }
                else if (this.m_objRef is ESTWRootBahnuebergangsgruppe)
                {
                    // Checked only after the Richtungswechselgruppe test has failed, following the
                    // first-match order of the chain.
                    ESTWRootBahnuebergangsgruppe eSTWRootBahnuebergangsgruppe = this.m_objRef as ESTWRootBahnuebergangsgruppe;
                    if (eSTWRootBahnuebergangsgruppe != null)
                    {
                        // Like Gleisgruppe, a Bahnuebergangsgruppe always uses NextGruppe1, with
                        // no test on direction.
                        if (eSTWRootBahnuebergangsgruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootBahnuebergangsgruppe.NextGruppe1.Item))
                        {
                            IRemoveNextGruppe removeNextGruppe48 = Form1.m_estwRoot.GetObjFRomId(eSTWRootBahnuebergangsgruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe48 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe48, eSTWRootBahnuebergangsgruppe.NextGruppe1.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe48.ID;
                            }
                        }
                        // Set inside the null check, which always passes after the is test.
                        this.m_parentCtrl.ValueChanged = true;
                    }
                }
                else if (this.m_objRef is ESTWRootGleiskontakt)
                {
                    // Gleiskontakt follows the same single-slot rule as Gleisgruppe and
                    // Bahnuebergangsgruppe.
                    ESTWRootGleiskontakt eSTWRootGleiskontakt = this.m_objRef as ESTWRootGleiskontakt;
                    if (eSTWRootGleiskontakt != null)
                    {
                        // Only NextGruppe1 is examined; an unset slot means the drag leave changes
                        // no connection, but the parent is still flagged.
                        if (eSTWRootGleiskontakt.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootGleiskontakt.NextGruppe1.Item))
                        {
                            IRemoveNextGruppe removeNextGruppe49 = Form1.m_estwRoot.GetObjFRomId(eSTWRootGleiskontakt.NextGruppe1.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe49 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe49, eSTWRootGleiskontakt.NextGruppe1.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe49.ID;
                            }
                        }
                        this.m_parentCtrl.ValueChanged = true;
                    }
                }
                else if (this.m_objRef is ESTWRootFahrstrassengruppe)
                {
                    // Fahrstrassengruppe uses only the two Item direction values to choose between
                    // its first two slots.
                    ESTWRootFahrstrassengruppe eSTWRootFahrstrassengruppe = this.m_objRef as ESTWRootFahrstrassengruppe;
                    if (eSTWRootFahrstrassengruppe != null)
                    {
                        // Item1nach2 reads NextGruppe1, and Item2nach1 reads NextGruppe2. Any
                        // other Einbaurichtung reads no slot.
                        if (eSTWRootFahrstrassengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                        {
                            if (eSTWRootFahrstrassengruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootFahrstrassengruppe.NextGruppe1.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe50 = Form1.m_estwRoot.GetObjFRomId(eSTWRootFahrstrassengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe50 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe50, eSTWRootFahrstrassengruppe.NextGruppe1.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe50.ID;
                                }
                            }
                        }
                        else if (eSTWRootFahrstrassengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1 && eSTWRootFahrstrassengruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootFahrstrassengruppe.NextGruppe2.Item))
                        {
                            // The Item2nach1 test and the slot check share one condition, so an
                            // unset NextGruppe2 skips the lookup in the same way the nested check
                            // does for Item1nach2.
                            IRemoveNextGruppe removeNextGruppe51 = Form1.m_estwRoot.GetObjFRomId(eSTWRootFahrstrassengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe51 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe51, eSTWRootFahrstrassengruppe.NextGruppe2.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe51.ID;
                            }
                        }
                    }
                    // Set regardless of which direction, if any, matched.
                    this.m_parentCtrl.ValueChanged = true;
                }
                else if (this.m_objRef is ESTWRootStreckengruppe)
                {
                    // Streckengruppe uses the same two-way direction rule as Fahrstrassengruppe.
                    ESTWRootStreckengruppe eSTWRootStreckengruppe = this.m_objRef as ESTWRootStreckengruppe;
                    if (eSTWRootStreckengruppe != null)
                    {
                        // Item1nach2 reads NextGruppe1, and Item2nach1 reads NextGruppe2; other
                        // values remove nothing.
                        if (eSTWRootStreckengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                        {
                            if (eSTWRootStreckengruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootStreckengruppe.NextGruppe1.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe52 = Form1.m_estwRoot.GetObjFRomId(eSTWRootStreckengruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe52 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe52, eSTWRootStreckengruppe.NextGruppe1.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe52.ID;
                                }
                            }
                        }
                        else if (eSTWRootStreckengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1 && eSTWRootStreckengruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootStreckengruppe.NextGruppe2.Item))
                        {
                            // Reached only when the direction is Item2nach1 and NextGruppe2 holds
                            // a non-empty id.
                            IRemoveNextGruppe removeNextGruppe53 = Form1.m_estwRoot.GetObjFRomId(eSTWRootStreckengruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe53 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe53, eSTWRootStreckengruppe.NextGruppe2.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe53.ID;
                            }
                        }
                    }
                    // The parent is flagged even when the direction matched neither Item value.
                    this.m_parentCtrl.ValueChanged = true;
                }
                else if (this.m_objRef is ESTWRootRelaisBlockgruppe)
                {
                    // RelaisBlockgruppe repeats the two-way direction rule.
                    ESTWRootRelaisBlockgruppe eSTWRootRelaisBlockgruppe = this.m_objRef as ESTWRootRelaisBlockgruppe;
                    if (eSTWRootRelaisBlockgruppe != null)
                    {
                        // Item1nach2 reads NextGruppe1, and Item2nach1 reads NextGruppe2.
                        if (eSTWRootRelaisBlockgruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                        {
                            if (eSTWRootRelaisBlockgruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootRelaisBlockgruppe.NextGruppe1.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe54 = Form1.m_estwRoot.GetObjFRomId(eSTWRootRelaisBlockgruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe54 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe54, eSTWRootRelaisBlockgruppe.NextGruppe1.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe54.ID;
                                }
                            }
                        }
                        else if (eSTWRootRelaisBlockgruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1 && eSTWRootRelaisBlockgruppe.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootRelaisBlockgruppe.NextGruppe2.Item))
                        {
                            // Combined condition as in the other Item2nach1 branches; the lookup
                            // runs only for a set NextGruppe2.
                            IRemoveNextGruppe removeNextGruppe55 = Form1.m_estwRoot.GetObjFRomId(eSTWRootRelaisBlockgruppe.NextGruppe2.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe55 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe55, eSTWRootRelaisBlockgruppe.NextGruppe2.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe55.ID;
                            }
                        }
                    }
                    // Set for every RelaisBlockgruppe that reaches this branch.
                    this.m_parentCtrl.ValueChanged = true;
                }
                else if (this.m_objRef is ESTWRootPrellbockgruppe)
                {
                    // Prellbockgruppe is checked late in the chain, so an object that also passes
                    // an earlier is test never gets here.
                    ESTWRootPrellbockgruppe eSTWRootPrellbockgruppe = this.m_objRef as ESTWRootPrellbockgruppe;
                    // Only Item1links qualifies, and then only NextGruppe1 is read. Any other
                    // Einbaurichtung, including the Item1nach2 and Item2nach1 values other types
                    // accept, removes nothing but still sets ValueChanged below.
                    if (eSTWRootPrellbockgruppe != null && eSTWRootPrellbockgruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1links && eSTWRootPrellbockgruppe.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootPrellbockgruppe.NextGruppe1.Item))
                    {
                        // The lookup runs only once the direction and the non-empty id have both
                        // passed the combined condition.
                        IRemoveNextGruppe removeNextGruppe56 = Form1.m_estwRoot.GetObjFRomId(eSTWRootPrellbockgruppe.NextGruppe1.Item) as IRemoveNextGruppe;
                        if (removeNextGruppe56 != null)
                        {
                            this.m_form1.RemoveConnection(removeNextGruppe56, eSTWRootPrellbockgruppe.NextGruppe1.VerbindungMit);
                            this.m_strRemovedId = removeNextGruppe56.ID;
                        }
                    }
                    // Set outside the direction test, so every Prellbockgruppe marks the parent as
                    // changed.
                    this.m_parentCtrl.ValueChanged = true;
                }
                else if (this.m_objRef is ESTWRootSchaltmittel)
                {
                    // Schaltmittel is the last type tested; it uses the same two-way direction
                    // rule as Fahrstrassengruppe.
                    ESTWRootSchaltmittel eSTWRootSchaltmittel = this.m_objRef as ESTWRootSchaltmittel;
                    if (eSTWRootSchaltmittel != null)
                    {
                        // Item1nach2 reads NextGruppe1, and Item2nach1 reads NextGruppe2; other
                        // directions read no slot.
                        if (eSTWRootSchaltmittel.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                        {
                            if (eSTWRootSchaltmittel.NextGruppe1 != null && !string.IsNullOrEmpty(eSTWRootSchaltmittel.NextGruppe1.Item))
                            {
                                IRemoveNextGruppe removeNextGruppe57 = Form1.m_estwRoot.GetObjFRomId(eSTWRootSchaltmittel.NextGruppe1.Item) as IRemoveNextGruppe;
                                if (removeNextGruppe57 != null)
                                {
                                    this.m_form1.RemoveConnection(removeNextGruppe57, eSTWRootSchaltmittel.NextGruppe1.VerbindungMit);
                                    this.m_strRemovedId = removeNextGruppe57.ID;
                                }
                            }
                        }
                        else if (eSTWRootSchaltmittel.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1 && eSTWRootSchaltmittel.NextGruppe2 != null && !string.IsNullOrEmpty(eSTWRootSchaltmittel.NextGruppe2.Item))
                        {
                            // Reached only when the direction is Item2nach1 and NextGruppe2
                            // carries a non-empty id.
                            IRemoveNextGruppe removeNextGruppe58 = Form1.m_estwRoot.GetObjFRomId(eSTWRootSchaltmittel.NextGruppe2.Item) as IRemoveNextGruppe;
                            if (removeNextGruppe58 != null)
                            {
                                this.m_form1.RemoveConnection(removeNextGruppe58, eSTWRootSchaltmittel.NextGruppe2.VerbindungMit);
                                this.m_strRemovedId = removeNextGruppe58.ID;
                            }
                        }
                    }
                    // Set for every Schaltmittel, whether or not a connection was removed.
                    this.m_parentCtrl.ValueChanged = true;
                }
            }
            // Runs on every DragLeave, including when the opening guard failed or m_objRef matched
            // no type, so the form-level call follows each leave event.
            this.m_form1.ValidateTreeViewBasisgruppen();
            // Actualize is the last step and runs after ValidateTreeViewBasisgruppen, once any
            // RemoveConnection call and the form-level call have both returned.
            this.Actualize();
        }
    }
}
