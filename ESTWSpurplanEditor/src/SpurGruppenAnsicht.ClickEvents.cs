/*
 * Handles mouse input on the picture boxes around a single group view and edits the track-plan
 * data behind it. Double-clicks on the right and lower-right boxes move the link between the shown
 * group m_objRef and a neighbouring switch or direction-change group from one connection slot of
 * that neighbour to another. FindIdenticalId supplies the two link entries and connection points
 * that the move rewrites. Right-clicks on the top, bottom, left and right boxes open the shared
 * modal context menu m_ctm, briefly enabling only the entries that apply, and then delete a
 * signal-group link or create or delete a Stellwerksuebergang link. Edits made through the menu
 * set m_parentCtrl.ValueChanged, each path that changes data ends in Actualize so the view
 * redraws, and a size handler switches the scroll bars on below fixed width and height limits.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ESTWSpurplanEditor.Properties;

    public partial class SpurGruppenAnsicht : System.Windows.Forms.UserControl
    {
        #region "Events Objekte"

        /// <summary>
        /// Double-clicking the right-hand box moves the link to m_objRef inside ConnectionObjRechts
        /// to its paired slot, so repeated double-clicks toggle or cycle the link through the
        /// neighbour's connectors. Nothing changes when no neighbour or no m_objRef is set, when
        /// the neighbour is neither a direction-change group nor one of the four switch-like types,
        /// or when FindIdenticalId leaves either link entry null; Actualize still runs in all of
        /// these cases.
        /// </summary>
        private void pictureBoxRechts_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.ConnectionObjRechts != null && this.m_objRef != null)
            {
                // The direction-change group is tried first; the as-cast yields null for any other
                // type, which sends control to the switch branch below.
                var rootGW = this.ConnectionObjRechts as ESTWRootRichtungswechselgruppe;
                if (rootGW != null)
                {
                    INextGruppe next1;
                    INextGruppe next2;
                    ConnectionPoint c1;
                    ConnectionPoint c2;
                    // FindIdenticalId is given rootGW and m_objRef and sets next1, next2, c1 and
                    // c2; the code below uses c1 to choose which slot of rootGW to move from,
                    // copies c2 into the rebuilt entry and rewrites next2's connection point.
                    FindIdenticalId(rootGW, m_objRef, out next1, out next2, out c1, out c2);
                    // Both entries must be found; if either is null the group is left as it is.
                    if (next1 != null && next2 != null)
                    {
                        // Link in slot 1 moves to slot 2: the new NextGruppe2 points at
                        // m_objRef.ID and connector 1 is hidden.
                        if (c1 == ConnectionPoint.CP1)//NextGruppe1
                        {
                            rootGW.IsShowConnector1 = false;
                            rootGW.NextGruppe2 = new NextGruppeType();
                            rootGW.NextGruppe2.Item = m_objRef.ID;
                            // ItemElementName is read from NextGruppe1 before NextGruppe1 is
                            // cleared at the end of this block; moving the null assignment earlier
                            // would make this read throw a NullReferenceException.
                            rootGW.NextGruppe2.ItemElementName = rootGW.NextGruppe1.ItemElementName;
                            rootGW.NextGruppe2.VerbindungMit = c2;
                            // next2 is set to CP2 so that its VerbindungMit names the slot the
                            // link now occupies on rootGW.
                            next2.VerbindungMit = ConnectionPoint.CP2;
                            // Clearing the old slot last completes the move; of the two slots only
                            // NextGruppe2 is left set by this branch.
                            rootGW.NextGruppe1 = null;
                        }
                        else if (c1 == ConnectionPoint.CP2)//NextGruppe2
                        {
                            // Reverse of the branch above: the link goes from slot 2 back to slot
                            // 1 and connector 1 is shown again, so a second double-click returns
                            // the link to where the first one found it.
                            rootGW.IsShowConnector1 = true;
                            rootGW.NextGruppe1 = new NextGruppeType();
                            rootGW.NextGruppe1.Item = m_objRef.ID;
                            // Read from NextGruppe2 before that slot is nulled on the last line of
                            // the block.
                            rootGW.NextGruppe1.ItemElementName = rootGW.NextGruppe2.ItemElementName;
                            rootGW.NextGruppe1.VerbindungMit = c2;
                            // next2 follows the link back to CP1.
                            next2.VerbindungMit = ConnectionPoint.CP1;
                            rootGW.NextGruppe2 = null;
                        }
                    }
                }
                else
                {
                    // Only the Weiche, Dreiwegeweiche, Kreuzung and Kreuzungsweiche types are
                    // handled; any other ESTWRootWeichengruppe type, or a null cast result, leaves
                    // the data untouched.
                    var rootWE = this.ConnectionObjRechts as ESTWRootWeichengruppe;
                    if (rootWE != null && (rootWE.Type == ESTWRootWeichengruppeType.Weiche || rootWE.Type == ESTWRootWeichengruppeType.Dreiwegeweiche || rootWE.Type == ESTWRootWeichengruppeType.Kreuzung || rootWE.Type == ESTWRootWeichengruppeType.Kreuzungsweiche))//Weichen Anschlüsse nebeneinander
                    {
                        INextGruppe next1;
                        INextGruppe next2;
                        ConnectionPoint c1;
                        ConnectionPoint c2;
                        // Same lookup as for the direction-change group. Each type branch below
                        // follows one pattern: create the target NextGruppeN with Item set to
                        // m_objRef.ID, copy ItemElementName from the source slot, store c2, point
                        // next2 at the target connection point, and clear the source slot last.
                        FindIdenticalId(rootWE, m_objRef, out next1, out next2, out c1, out c2);
                        if (next1 != null && next2 != null)
                        {
                            // For a Weiche the link toggles between slots 2 and 3; a link found on
                            // CP1 matches neither branch and is not moved.
                            if (rootWE.Type == ESTWRootWeichengruppeType.Weiche)
                            {
                                if (c1 == ConnectionPoint.CP2)
                                {
                                    rootWE.NextGruppe3 = new NextGruppeType();
                                    rootWE.NextGruppe3.Item = m_objRef.ID;
                                    // Read before NextGruppe2 is nulled at the end of this block.
                                    rootWE.NextGruppe3.ItemElementName = rootWE.NextGruppe2.ItemElementName;
                                    rootWE.NextGruppe3.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP3;
                                    rootWE.NextGruppe2 = null;
                                }
                                else if (c1 == ConnectionPoint.CP3)
                                {
                                    // Reverse toggle: slot 3 goes back to slot 2, so two
                                    // double-clicks restore the original slot.
                                    rootWE.NextGruppe2 = new NextGruppeType();
                                    rootWE.NextGruppe2.Item = m_objRef.ID;
                                    rootWE.NextGruppe2.ItemElementName = rootWE.NextGruppe3.ItemElementName;
                                    rootWE.NextGruppe2.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP2;
                                    rootWE.NextGruppe3 = null;
                                }
                            }
                            else if (rootWE.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                            {
                                if (c1 == ConnectionPoint.CP3)
                                {
                                    rootWE.NextGruppe2 = new NextGruppeType();
                                    rootWE.NextGruppe2.Item = m_objRef.ID;
                                    rootWE.NextGruppe2.ItemElementName = rootWE.NextGruppe3.ItemElementName;
                                    rootWE.NextGruppe2.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP2;
                                    rootWE.NextGruppe3 = null;
                                }
                                else if (c1 == ConnectionPoint.CP2)
                                {

                                    // Second step of the cycle: slot 2 moves on to slot 4 rather
                                    // than back to 3, which is what makes this a three-step cycle
                                    // instead of a toggle.
                                    rootWE.NextGruppe4 = new NextGruppeType();
                                    rootWE.NextGruppe4.Item = m_objRef.ID;
                                    rootWE.NextGruppe4.ItemElementName = rootWE.NextGruppe2.ItemElementName;
                                    rootWE.NextGruppe4.VerbindungMit = c2;
                                    // next2 follows the same 3, 2, 4 order as the slot, here
                                    // ending on CP4.
                                    next2.VerbindungMit = ConnectionPoint.CP4;
                                    rootWE.NextGruppe2 = null;
                                }
                                else if (c1 == ConnectionPoint.CP4)
                                {
                                    // Last step of the cycle: slot 4 returns to slot 3, closing
                                    // the loop.
                                    rootWE.NextGruppe3 = new NextGruppeType();
                                    rootWE.NextGruppe3.Item = m_objRef.ID;
                                    rootWE.NextGruppe3.ItemElementName = rootWE.NextGruppe4.ItemElementName;
                                    rootWE.NextGruppe3.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP3;
                                    rootWE.NextGruppe4 = null;
                                }
                            }
                            else if (rootWE.Type == ESTWRootWeichengruppeType.Kreuzung)
                            {
                                if (c1 == ConnectionPoint.CP1)
                                {
                                    // Pair 1 and 4: a link on CP1 goes to NextGruppe4, with next2
                                    // set to CP4.
                                    rootWE.NextGruppe4 = new NextGruppeType();
                                    rootWE.NextGruppe4.Item = m_objRef.ID;
                                    rootWE.NextGruppe4.ItemElementName = rootWE.NextGruppe1.ItemElementName;
                                    rootWE.NextGruppe4.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP4;
                                    rootWE.NextGruppe1 = null;
                                }
                                else if (c1 == ConnectionPoint.CP4)
                                {
                                    // Pair 1 and 4, other direction: CP4 back to NextGruppe1.
                                    rootWE.NextGruppe1 = new NextGruppeType();
                                    rootWE.NextGruppe1.Item = m_objRef.ID;
                                    rootWE.NextGruppe1.ItemElementName = rootWE.NextGruppe4.ItemElementName;
                                    rootWE.NextGruppe1.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP1;
                                    rootWE.NextGruppe4 = null;
                                }
                                else if (c1 == ConnectionPoint.CP3)
                                {
                                    // Pair 2 and 3: CP3 moves to NextGruppe2, with next2 set to
                                    // CP2.
                                    rootWE.NextGruppe2 = new NextGruppeType();
                                    rootWE.NextGruppe2.Item = m_objRef.ID;
                                    rootWE.NextGruppe2.ItemElementName = rootWE.NextGruppe3.ItemElementName;
                                    rootWE.NextGruppe2.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP2;
                                    rootWE.NextGruppe3 = null;
                                }
                                else if (c1 == ConnectionPoint.CP2)
                                {
                                    // Pair 2 and 3, other direction: CP2 moves to NextGruppe3.
                                    rootWE.NextGruppe3 = new NextGruppeType();
                                    rootWE.NextGruppe3.Item = m_objRef.ID;
                                    rootWE.NextGruppe3.ItemElementName = rootWE.NextGruppe2.ItemElementName;
                                    rootWE.NextGruppe3.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP3;
                                    rootWE.NextGruppe2 = null;
                                }
                            }
                            else if (rootWE.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                            {
                                if (c1 == ConnectionPoint.CP1)
                                {
                                    // Read of NextGruppe1 for ItemElementName happens before
                                    // NextGruppe1 is cleared at the end of the block.
                                    rootWE.NextGruppe4 = new NextGruppeType();
                                    rootWE.NextGruppe4.Item = m_objRef.ID;
                                    rootWE.NextGruppe4.ItemElementName = rootWE.NextGruppe1.ItemElementName;
                                    rootWE.NextGruppe4.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP4;
                                    rootWE.NextGruppe1 = null;
                                }
                                else if (c1 == ConnectionPoint.CP4)
                                {
                                    rootWE.NextGruppe1 = new NextGruppeType();
                                    rootWE.NextGruppe1.Item = m_objRef.ID;
                                    rootWE.NextGruppe1.ItemElementName = rootWE.NextGruppe4.ItemElementName;
                                    rootWE.NextGruppe1.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP1;
                                    rootWE.NextGruppe4 = null;
                                }
                                else if (c1 == ConnectionPoint.CP3)
                                {
                                    rootWE.NextGruppe2 = new NextGruppeType();
                                    rootWE.NextGruppe2.Item = m_objRef.ID;
                                    rootWE.NextGruppe2.ItemElementName = rootWE.NextGruppe3.ItemElementName;
                                    rootWE.NextGruppe2.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP2;
                                    rootWE.NextGruppe3 = null;
                                }
                                else if (c1 == ConnectionPoint.CP2)
                                {
                                    rootWE.NextGruppe3 = new NextGruppeType();
                                    rootWE.NextGruppe3.Item = m_objRef.ID;
                                    rootWE.NextGruppe3.ItemElementName = rootWE.NextGruppe2.ItemElementName;
                                    rootWE.NextGruppe3.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP3;
                                    rootWE.NextGruppe2 = null;
                                }
                            }
                        }
                    }
                }
            }
            // Runs whether or not a slot was moved, so the view is redrawn from the current data
            // after every double-click.
            this.Actualize();
        }

        /// <summary>
        /// Same slot move as pictureBoxRechts_DoubleClick, but applied to the neighbour held in
        /// ConnectionObjRechtsUnten. Each handler carries the full per-type table, so a change to
        /// the slot pairs in one has to be repeated in the other to keep both boxes behaving alike.
        /// </summary>
        private void pictureBoxRechtsUnten_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.ConnectionObjRechtsUnten != null && this.m_objRef != null)
            {
                // As in the right-hand handler, the direction-change case is tested first and the
                // switch types only when this as-cast yields null.
                var rootGW = this.ConnectionObjRechtsUnten as ESTWRootRichtungswechselgruppe;
                if (rootGW != null)
                {
                    INextGruppe next1;
                    INextGruppe next2;
                    ConnectionPoint c1;
                    ConnectionPoint c2;
                    // Same lookup as in the right-hand handler; next1 and next2 must both be set
                    // for anything to change.
                    FindIdenticalId(rootGW, m_objRef, out next1, out next2, out c1, out c2);
                    if (next1 != null && next2 != null)
                    {
                        if (c1 == ConnectionPoint.CP1)//NextGruppe1
                        {
                            // Slot 1 to slot 2 with connector 1 hidden, exactly as for the
                            // right-hand box.
                            rootGW.IsShowConnector1 = false;
                            rootGW.NextGruppe2 = new NextGruppeType();
                            rootGW.NextGruppe2.Item = m_objRef.ID;
                            // Copied from NextGruppe1 before that slot is cleared on the last line
                            // of the block.
                            rootGW.NextGruppe2.ItemElementName = rootGW.NextGruppe1.ItemElementName;
                            rootGW.NextGruppe2.VerbindungMit = c2;
                            next2.VerbindungMit = ConnectionPoint.CP2;
                            rootGW.NextGruppe1 = null;
                        }
                        else if (c1 == ConnectionPoint.CP2)//NextGruppe2
                        {
                            // Slot 2 back to slot 1 with connector 1 shown again.
                            rootGW.IsShowConnector1 = true;
                            rootGW.NextGruppe1 = new NextGruppeType();
                            rootGW.NextGruppe1.Item = m_objRef.ID;
                            rootGW.NextGruppe1.ItemElementName = rootGW.NextGruppe2.ItemElementName;
                            rootGW.NextGruppe1.VerbindungMit = c2;
                            // next2 is moved back to CP1, matching the restored NextGruppe1.
                            next2.VerbindungMit = ConnectionPoint.CP1;
                            rootGW.NextGruppe2 = null;
                        }
                    }
                }
                else
                {
                    var rootWE = this.ConnectionObjRechtsUnten as ESTWRootWeichengruppe;
                    // The same four switch-like types qualify as in the right-hand handler; all
                    // other types are ignored.
                    if (rootWE != null && (rootWE.Type == ESTWRootWeichengruppeType.Weiche || rootWE.Type == ESTWRootWeichengruppeType.Dreiwegeweiche || rootWE.Type == ESTWRootWeichengruppeType.Kreuzung || rootWE.Type == ESTWRootWeichengruppeType.Kreuzungsweiche))//Weichen Anschlüsse nebeneinander
                    {
                        INextGruppe next1;
                        INextGruppe next2;
                        ConnectionPoint c1;
                        ConnectionPoint c2;
                        // Identical lookup to the right-hand handler, now against
                        // ConnectionObjRechtsUnten.
                        FindIdenticalId(rootWE, m_objRef, out next1, out next2, out c1, out c2);
                        if (next1 != null && next2 != null)
                        {

                            // Weiche: slots 2 and 3 toggle; a link on CP1 leaves the group as it
                            // is.
                            if (rootWE.Type == ESTWRootWeichengruppeType.Weiche)
                            {
                                if (c1 == ConnectionPoint.CP2)
                                {
                                    rootWE.NextGruppe3 = new NextGruppeType();
                                    rootWE.NextGruppe3.Item = m_objRef.ID;
                                    rootWE.NextGruppe3.ItemElementName = rootWE.NextGruppe2.ItemElementName;
                                    rootWE.NextGruppe3.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP3;
                                    rootWE.NextGruppe2 = null;
                                }
                                else if (c1 == ConnectionPoint.CP3)
                                {
                                    rootWE.NextGruppe2 = new NextGruppeType();
                                    rootWE.NextGruppe2.Item = m_objRef.ID;
                                    rootWE.NextGruppe2.ItemElementName = rootWE.NextGruppe3.ItemElementName;
                                    rootWE.NextGruppe2.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP2;
                                    rootWE.NextGruppe3 = null;
                                }
                            }
                            else if (rootWE.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                            {
                                if (c1 == ConnectionPoint.CP3)
                                {
                                    rootWE.NextGruppe2 = new NextGruppeType();
                                    rootWE.NextGruppe2.Item = m_objRef.ID;
                                    rootWE.NextGruppe2.ItemElementName = rootWE.NextGruppe3.ItemElementName;
                                    rootWE.NextGruppe2.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP2;
                                    rootWE.NextGruppe3 = null;
                                }
                                else if (c1 == ConnectionPoint.CP2)
                                {

                                    // Slot 2 continues to slot 4, the middle step of the
                                    // three-slot cycle.
                                    rootWE.NextGruppe4 = new NextGruppeType();
                                    rootWE.NextGruppe4.Item = m_objRef.ID;
                                    rootWE.NextGruppe4.ItemElementName = rootWE.NextGruppe2.ItemElementName;
                                    rootWE.NextGruppe4.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP4;
                                    rootWE.NextGruppe2 = null;
                                }
                                else if (c1 == ConnectionPoint.CP4)
                                {
                                    // Slot 4 returns to slot 3, closing the cycle.
                                    rootWE.NextGruppe3 = new NextGruppeType();
                                    rootWE.NextGruppe3.Item = m_objRef.ID;
                                    rootWE.NextGruppe3.ItemElementName = rootWE.NextGruppe4.ItemElementName;
                                    rootWE.NextGruppe3.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP3;
                                    rootWE.NextGruppe4 = null;
                                }
                            }
                            else if (rootWE.Type == ESTWRootWeichengruppeType.Kreuzung)
                            {
                                if (c1 == ConnectionPoint.CP1)
                                {
                                    // CP1 moves to NextGruppe4 and next2 to CP4.
                                    rootWE.NextGruppe4 = new NextGruppeType();
                                    rootWE.NextGruppe4.Item = m_objRef.ID;
                                    rootWE.NextGruppe4.ItemElementName = rootWE.NextGruppe1.ItemElementName;
                                    rootWE.NextGruppe4.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP4;
                                    rootWE.NextGruppe1 = null;
                                }
                                else if (c1 == ConnectionPoint.CP4)
                                {
                                    // CP4 moves back to NextGruppe1 and next2 to CP1.
                                    rootWE.NextGruppe1 = new NextGruppeType();
                                    rootWE.NextGruppe1.Item = m_objRef.ID;
                                    rootWE.NextGruppe1.ItemElementName = rootWE.NextGruppe4.ItemElementName;
                                    rootWE.NextGruppe1.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP1;
                                    rootWE.NextGruppe4 = null;
                                }
                                else if (c1 == ConnectionPoint.CP3)
                                {
                                    rootWE.NextGruppe2 = new NextGruppeType();
                                    rootWE.NextGruppe2.Item = m_objRef.ID;
                                    rootWE.NextGruppe2.ItemElementName = rootWE.NextGruppe3.ItemElementName;
                                    rootWE.NextGruppe2.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP2;
                                    rootWE.NextGruppe3 = null;
                                }
                                else if (c1 == ConnectionPoint.CP2)
                                {
                                    rootWE.NextGruppe3 = new NextGruppeType();
                                    rootWE.NextGruppe3.Item = m_objRef.ID;
                                    rootWE.NextGruppe3.ItemElementName = rootWE.NextGruppe2.ItemElementName;
                                    rootWE.NextGruppe3.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP3;
                                    rootWE.NextGruppe2 = null;
                                }
                            }
                            else if (rootWE.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                            {
                                if (c1 == ConnectionPoint.CP1)
                                {
                                    // CP1 moves to NextGruppe4; the source slot is read for
                                    // ItemElementName before it is cleared.
                                    rootWE.NextGruppe4 = new NextGruppeType();
                                    rootWE.NextGruppe4.Item = m_objRef.ID;
                                    rootWE.NextGruppe4.ItemElementName = rootWE.NextGruppe1.ItemElementName;
                                    rootWE.NextGruppe4.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP4;
                                    rootWE.NextGruppe1 = null;
                                }
                                else if (c1 == ConnectionPoint.CP4)
                                {
                                    rootWE.NextGruppe1 = new NextGruppeType();
                                    rootWE.NextGruppe1.Item = m_objRef.ID;
                                    rootWE.NextGruppe1.ItemElementName = rootWE.NextGruppe4.ItemElementName;
                                    rootWE.NextGruppe1.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP1;
                                    rootWE.NextGruppe4 = null;
                                }
                                else if (c1 == ConnectionPoint.CP3)
                                {
                                    rootWE.NextGruppe2 = new NextGruppeType();
                                    rootWE.NextGruppe2.Item = m_objRef.ID;
                                    rootWE.NextGruppe2.ItemElementName = rootWE.NextGruppe3.ItemElementName;
                                    rootWE.NextGruppe2.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP2;
                                    rootWE.NextGruppe3 = null;
                                }
                                else if (c1 == ConnectionPoint.CP2)
                                {
                                    rootWE.NextGruppe3 = new NextGruppeType();
                                    rootWE.NextGruppe3.Item = m_objRef.ID;
                                    rootWE.NextGruppe3.ItemElementName = rootWE.NextGruppe2.ItemElementName;
                                    rootWE.NextGruppe3.VerbindungMit = c2;
                                    next2.VerbindungMit = ConnectionPoint.CP3;
                                    rootWE.NextGruppe2 = null;
                                }
                            }
                        }
                    }
                }
            }
            // Redraw happens unconditionally, as in the right-hand handler.
            this.Actualize();
        }

        /// <summary>
        /// A right-click on the top box offers deletion of the signal-group link, but only when
        /// m_objRef is an ESTWRootSignalgruppe with Einbaurichtung Item2nach1; the bottom box
        /// handles Item1nach2, so for a given group only one of the two boxes reacts. Left clicks
        /// are ignored.
        /// </summary>
        private void pictureBoxOben_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (this.m_objRef is ESTWRootSignalgruppe)
                {
                    if (this.m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                    {
                        // The cast cannot fail here because the is-check above already confirmed
                        // the type.
                        ESTWRootSignalgruppe root = (ESTWRootSignalgruppe)this.m_objRef;
                        // m_ctm is one shared dialog; the delete entry is enabled only for this
                        // showing and disabled again after ShowDialog returns, so later showings
                        // from other handlers do not offer it unless they enable it themselves.
                        m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemSignalgruppeLoeschen"].Enabled = true;
                        // Manual start position lets the menu open at the current screen cursor
                        // position instead of a default placement.
                        m_ctm.StartPosition = FormStartPosition.Manual;
                        m_ctm.Location = Control.MousePosition;
                        // ShowDialog blocks until the menu closes, with m_form1 as owner; the
                        // chosen entry is then read from m_selectedMenueItem.
                        DialogResult result = m_ctm.ShowDialog(m_form1);
                        if (result == DialogResult.OK)
                        {
                            // Besides an OK result, the chosen entry must be SignalgruppeLoeschen;
                            // any other choice changes nothing.
                            if (m_ctm.m_selectedMenueItem == SpurgruppenAnsichtKontextMenue.SelectedMenueItem.SignalgruppeLoeschen)
                            {
                                // Clearing NextSignalGruppe removes the link, and ValueChanged on
                                // the parent control marks the data as edited before the view is
                                // redrawn.
                                root.NextSignalGruppe = null;
                                this.m_parentCtrl.ValueChanged = true;
                                this.Actualize();
                            }
                        }
                        // Reached whether the dialog was confirmed or cancelled, so the entry does
                        // not stay enabled after this handler.
                        m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemSignalgruppeLoeschen"].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the top-box handler for signal groups built in with Einbaurichtung Item1nach2.
        /// </summary>
        private void pictureBoxUnten_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (this.m_objRef is ESTWRootSignalgruppe)
                {
                    if (this.m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                    {
                        ESTWRootSignalgruppe root = (ESTWRootSignalgruppe)this.m_objRef;
                        if (root != null)
                        {
                            // Same enable, show, disable sequence on the shared menu as the top
                            // box.
                            m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemSignalgruppeLoeschen"].Enabled = true;
                            m_ctm.StartPosition = FormStartPosition.Manual;
                            m_ctm.Location = Control.MousePosition;
                            DialogResult result = m_ctm.ShowDialog(m_form1);
                            if (result == DialogResult.OK)
                            {
                                if (m_ctm.m_selectedMenueItem == SpurgruppenAnsichtKontextMenue.SelectedMenueItem.SignalgruppeLoeschen)
                                {
                                    // Same removal as the top box: NextSignalGruppe is cleared,
                                    // the parent is flagged as changed and the view redrawn.
                                    root.NextSignalGruppe = null;
                                    this.m_parentCtrl.ValueChanged = true;
                                    this.Actualize();
                                }
                            }
                            // Disabled again on every path through the dialog, confirmed or not.
                            m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemSignalgruppeLoeschen"].Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Right-click on the right box manages a Stellwerksuebergang link for an
        /// ESTWRootFahrstrassengruppe of type Stellwerksuebergang; the pattern-matching
        /// is-expression both tests the type and binds root, so no separate cast is needed. The Neu
        /// and Loeschen entries are both enabled for this showing and disabled afterwards.
        /// </summary>
        private void pictureBoxRechts_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (this.m_objRef is ESTWRootFahrstrassengruppe root && root.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                {
                    m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemStellwerksuebergangNeu"].Enabled = true;
                    m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemStellwerksuebergangLoeschen"].Enabled = true;
                    m_ctm.StartPosition = FormStartPosition.Manual;
                    m_ctm.Location = Control.MousePosition;
                    DialogResult result = m_ctm.ShowDialog(m_form1);
                    if (result == DialogResult.OK)
                    {
                        // Creating a link: with Einbaurichtung Item1nach2 the right box writes
                        // NextGruppe2, with any other direction NextGruppe1; an existing entry in
                        // that slot is replaced.
                        if (m_ctm.m_selectedMenueItem == SpurgruppenAnsichtKontextMenue.SelectedMenueItem.StellwerksuebergangNeu)
                        {
                            if (this.m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                            {
                                // The new entry is typed ESTWwechsel with connection point
                                // CPESTWwechsel and, unlike the entries built by the double-click
                                // handlers, carries no group ID in Item.
                                root.NextGruppe2 = new NextGruppeType
                                {
                                    ItemElementName = ItemChoiceType.ESTWwechsel,
                                    VerbindungMit = ConnectionPoint.CPESTWwechsel,

                                    Item = ""
                                };
                            }
                            else
                            {
                                // Same entry for the other direction, placed in NextGruppe1.
                                root.NextGruppe1 = new NextGruppeType
                                {
                                    ItemElementName = ItemChoiceType.ESTWwechsel,
                                    VerbindungMit = ConnectionPoint.CPESTWwechsel,
                                    Item = ""
                                };
                            }
                            this.m_parentCtrl.ValueChanged = true;
                            this.Actualize();
                        }
                        else if (m_ctm.m_selectedMenueItem == SpurgruppenAnsichtKontextMenue.SelectedMenueItem.StellwerksuebergangLoeschen)
                        {
                            // Deletion uses the same direction rule as creation, so a link made
                            // through this box is the one removed through it.
                            if (this.m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                            {
                                root.NextGruppe2 = null;
                            }
                            else
                            {
                                root.NextGruppe1 = null;
                            }
                            this.m_parentCtrl.ValueChanged = true;
                            this.Actualize();
                        }
                    }
                    // Runs after any dialog outcome, returning both entries to disabled.
                    m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemStellwerksuebergangNeu"].Enabled = false;
                    m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemStellwerksuebergangLoeschen"].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Left-box counterpart of pictureBoxRechts_MouseClick with the direction test inverted:
        /// Item2nach1 selects NextGruppe2 and any other direction NextGruppe1. Worked case: a group
        /// with Item1nach2 gets the link in NextGruppe2 from the right box and in NextGruppe1 from
        /// the left box.
        /// </summary>
        private void pictureBoxLinks_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (this.m_objRef is ESTWRootFahrstrassengruppe)
                {
                    ESTWRootFahrstrassengruppe root = (ESTWRootFahrstrassengruppe)this.m_objRef;
                    // Only the Stellwerksuebergang type opens the menu; other Fahrstrassengruppe
                    // types skip straight to the disabling lines below without showing anything.
                    if (root != null && root.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                    {
                        m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemStellwerksuebergangNeu"].Enabled = true;
                        m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemStellwerksuebergangLoeschen"].Enabled = true;
                        m_ctm.StartPosition = FormStartPosition.Manual;
                        m_ctm.Location = Control.MousePosition;
                        DialogResult result = m_ctm.ShowDialog(m_form1);
                        if (result == DialogResult.OK)
                        {
                            if (m_ctm.m_selectedMenueItem == SpurgruppenAnsichtKontextMenue.SelectedMenueItem.StellwerksuebergangNeu)
                            {
                                if (this.m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    // Same ESTWwechsel entry as the right box creates, placed in
                                    // the slot the left box uses for Item2nach1.
                                    root.NextGruppe2 = new NextGruppeType
                                    {
                                        ItemElementName = ItemChoiceType.ESTWwechsel,
                                        VerbindungMit = ConnectionPoint.CPESTWwechsel,
                                        Item = ""
                                    };
                                }
                                else
                                {
                                    root.NextGruppe1 = new NextGruppeType
                                    {
                                        ItemElementName = ItemChoiceType.ESTWwechsel,
                                        VerbindungMit = ConnectionPoint.CPESTWwechsel,
                                        Item = ""
                                    };
                                }
                                this.m_parentCtrl.ValueChanged = true;
                                this.Actualize();
                            }
                            else if (m_ctm.m_selectedMenueItem == SpurgruppenAnsichtKontextMenue.SelectedMenueItem.StellwerksuebergangLoeschen)
                            {
                                // Same direction rule as creation in this handler.
                                if (this.m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                                {
                                    root.NextGruppe2 = null;
                                }
                                else
                                {
                                    root.NextGruppe1 = null;
                                }
                                this.m_parentCtrl.ValueChanged = true;
                                this.Actualize();
                            }
                        }
                    }
                    // These lines run for every ESTWRootFahrstrassengruppe right-clicked here,
                    // whether or not the menu was shown.
                    m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemStellwerksuebergangNeu"].Enabled = false;
                    m_ctm.menuStripContextMenueSpurgruppenAnsicht.Items["MenuItemStellwerksuebergangLoeschen"].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Shows the scroll bars only when the control is smaller than fixed limits of 240 pixels
        /// high and 731 pixels wide. The two axes are decided independently: a 200 by 800 control
        /// gets a vertical bar and no horizontal one, and at exactly 240 or 731 the bar is hidden.
        /// </summary>
        private void SpurGruppenAnsicht_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.Size.Height < 240)
            {
                // Enabled and Visible are set as a pair, so a bar is either shown and usable or
                // hidden and inactive.
                this.VerticalScroll.Enabled = true;
                this.VerticalScroll.Visible = true;
            }
            else
            {
                this.VerticalScroll.Enabled = false;
                this.VerticalScroll.Visible = false;
            }
            // Width is checked separately from height, so both bars can appear at once on a
            // control smaller than both limits.
            if (this.Size.Width < 731)
            {
                this.HorizontalScroll.Enabled = true;
                this.HorizontalScroll.Visible = true;
            }
            else
            {
                this.HorizontalScroll.Enabled = false;
                this.HorizontalScroll.Visible = false;
            }
        }
        #endregion
    }
}
