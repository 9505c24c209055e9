/*
 * Double-clicks on three picture boxes move the link to the group in m_objRef from one numbered
 * NextGruppe slot of a connected component to another, so that group is attached at a different
 * connection point. Each handler reads its component from its own ConnectionObj property and calls
 * FindIdenticalId to learn which point of that component refers to m_objRef. It then builds a new
 * entry in the target slot, repoints the control-side INextGruppe and clears the old slot. Weiche
 * toggles CP2 and CP3, Dreiwegeweiche cycles CP2, CP4, CP3, and Kreuzung and Kreuzungsweiche swap
 * CP1 with CP4 and CP2 with CP3. Only pictureBoxRechtsOben also handles an
 * ESTWRootRichtungswechselgruppe, swapping CP1 and CP2, and every handler ends with Actualize.
 */
using System;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : UserControl
    {
        /// <summary>
        /// Moves the link that ConnectionObjLinks holds to m_objRef into the next slot for that
        /// component's Type. The body matches pictureBoxLinksUnten_DoubleClick and the
        /// ESTWRootWeichengruppe part of pictureBoxRechtsOben_DoubleClick, so a change to the point
        /// mapping has to be made in all three places.
        /// </summary>
        private void pictureBoxLinks_DoubleClick(object sender, EventArgs e)
        {
            // Both values are needed because m_objRef.ID becomes the Item of the rebuilt slot. If
            // either is null, nothing is rewired and control goes straight to Actualize.
            if (ConnectionObjLinks != null&&m_objRef!=null)
            {
                // The as-cast gives null for any connection object that is not an
                // ESTWRootWeichengruppe, and such an object is skipped like a missing one.
                ESTWRootWeichengruppe objKomponente = ConnectionObjLinks as ESTWRootWeichengruppe;
                if (objKomponente != null)
                {
                    // Only these four Type values have a slot table below. A component of any
                    // other Type is left unchanged, but the view is still refreshed.
                    if (objKomponente.Type==ESTWRootWeichengruppeType.Weiche || objKomponente.Type == ESTWRootWeichengruppeType.Dreiwegeweiche || objKomponente.Type == ESTWRootWeichengruppeType.Kreuzung || objKomponente.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                    {
                        INextGruppe objNextGruppe;
                        INextGruppe objNextGruppeControl;
                        ConnectionPoint objNextVerbindungOfGruppe;
                        ConnectionPoint objNextVerbindung;
                        // The outputs are used like this below: objNextVerbindungOfGruppe selects
                        // the slot to vacate, objNextVerbindung is copied unchanged into the
                        // rebuilt slot's VerbindungMit, and objNextGruppeControl has its
                        // VerbindungMit rewritten to the new point.
                        FindIdenticalId(objKomponente, m_objRef, out objNextGruppe, out objNextGruppeControl, out objNextVerbindungOfGruppe, out objNextVerbindung);
                        // Every branch below writes to objNextGruppeControl, so both INextGruppe
                        // outputs must be non-null before any slot is touched. Otherwise the
                        // handler falls through to Actualize without changes.
                        if (objNextGruppe != null && objNextGruppeControl != null)
                        {
                            // Weiche uses only slots 2 and 3. A link at CP2 or CP3 swaps to the
                            // other one, and a link at any other point, for example CP1, matches
                            // no branch and stays where it is.
                            if (objKomponente.Type == ESTWRootWeichengruppeType.Weiche)
                            {
                                // Example: the link to m_objRef is in NextGruppe2 at CP2. After
                                // this block NextGruppe3 holds it, the control entry says CP3 and
                                // NextGruppe2 is null. The next double-click takes the CP3 branch
                                // and moves it back.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    // The target slot gets a new NextGruppeType with only Item,
                                    // ItemElementName and VerbindungMit set. Any other field of
                                    // the old entry is not carried over, and whatever NextGruppe3
                                    // held before is replaced.
                                    objKomponente.NextGruppe3 = new NextGruppeType();
                                    // Item names the linked group by m_objRef.ID, which is why
                                    // m_objRef was null-checked at the top of the handler.
                                    objKomponente.NextGruppe3.Item = m_objRef.ID;
                                    // ItemElementName is read from NextGruppe2 while it is still
                                    // set. Moving the null assignment at the end of the block
                                    // above this line would make this read fail.
                                    objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    // VerbindungMit keeps the value FindIdenticalId reported, so
                                    // of the link's data only the slot it occupies on
                                    // objKomponente changes.
                                    objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                    // The control-side entry is set to CP3 so it names the point
                                    // whose slot now holds the link. Left at CP2, it would refer
                                    // to the slot cleared on the next line.
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                    // The old slot is cleared last, after its ItemElementName was
                                    // copied. Of slots 2 and 3, only NextGruppe3 now refers to
                                    // m_objRef.
                                    objKomponente.NextGruppe2 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                {
                                    // Mirror of the CP2 branch: the link moves from NextGruppe3
                                    // back to NextGruppe2 and the control entry becomes CP2, with
                                    // the same read-before-clear order.
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    // NextGruppe3 is nulled only after its ItemElementName was
                                    // copied into the new NextGruppe2.
                                    objKomponente.NextGruppe3 = null;
                                }
                            }
                            else if (objKomponente.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                            {
                                // Dreiwegeweiche cycles the link through three slots: CP3 to CP2,
                                // CP2 to CP4, CP4 to CP3. Example: starting at CP2, three
                                // double-clicks give CP4, then CP3, then CP2 again. A link at CP1
                                // matches no branch.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                {
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    objKomponente.NextGruppe3 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    // CP2 goes to slot 4, not slot 3, which keeps the cycle
                                    // running in one direction. In this file NextGruppe4 is
                                    // written only for Dreiwegeweiche, Kreuzung and
                                    // Kreuzungsweiche.
                                    objKomponente.NextGruppe4 = new NextGruppeType();
                                    objKomponente.NextGruppe4.Item = m_objRef.ID;
                                    objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                    objKomponente.NextGruppe2 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                {
                                    // This closes the cycle: NextGruppe4 hands the link to
                                    // NextGruppe3, and the next double-click takes the CP3 branch
                                    // and moves it on to NextGruppe2.
                                    objKomponente.NextGruppe3 = new NextGruppeType();
                                    objKomponente.NextGruppe3.Item = m_objRef.ID;
                                    objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                    objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                    objKomponente.NextGruppe4 = null;
                                }
                            }
                            else if (objKomponente.Type == ESTWRootWeichengruppeType.Kreuzung)
                            {
                                // Kreuzung pairs the points as CP1 with CP4 and CP2 with CP3. Each
                                // double-click swaps the link within its pair, and two clicks
                                // bring it back. Example: a link at CP1 moves to NextGruppe4 and
                                // the control entry becomes CP4.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP1)
                                {
                                    objKomponente.NextGruppe4 = new NextGruppeType();
                                    objKomponente.NextGruppe4.Item = m_objRef.ID;
                                    objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe1.ItemElementName;
                                    objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                    objKomponente.NextGruppe1 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                {
                                    // Reverse of the CP1 branch: NextGruppe4's ItemElementName is
                                    // copied into a new NextGruppe1 before NextGruppe4 is cleared,
                                    // and the control entry becomes CP1.
                                    objKomponente.NextGruppe1 = new NextGruppeType();
                                    objKomponente.NextGruppe1.Item = m_objRef.ID;
                                    objKomponente.NextGruppe1.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                    objKomponente.NextGruppe1.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP1;
                                    objKomponente.NextGruppe4 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                {
                                    // Second Kreuzung pair: a link at CP3 moves to NextGruppe2 and
                                    // the control entry becomes CP2.
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    objKomponente.NextGruppe3 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    // Completes the CP2 and CP3 pair. Through these branches a
                                    // link never crosses between the CP1/CP4 pair and this one.
                                    objKomponente.NextGruppe3 = new NextGruppeType();
                                    objKomponente.NextGruppe3.Item = m_objRef.ID;
                                    objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                    objKomponente.NextGruppe2 = null;
                                }
                            }
                            else if (objKomponente.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                            {
                                // Kreuzungsweiche uses the same pairing as Kreuzung, and the four
                                // branches below repeat the Kreuzung ones slot for slot. Editing
                                // one type's mapping does not change the other.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP1)
                                {
                                    objKomponente.NextGruppe4 = new NextGruppeType();
                                    objKomponente.NextGruppe4.Item = m_objRef.ID;
                                    objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe1.ItemElementName;
                                    objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                    objKomponente.NextGruppe1 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                {
                                    // CP4 back to CP1, with ItemElementName copied from
                                    // NextGruppe4 before that slot is nulled.
                                    objKomponente.NextGruppe1 = new NextGruppeType();
                                    objKomponente.NextGruppe1.Item = m_objRef.ID;
                                    objKomponente.NextGruppe1.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                    objKomponente.NextGruppe1.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP1;
                                    objKomponente.NextGruppe4 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                {
                                    // CP3 to CP2 within the second pair. The control entry follows
                                    // to CP2.
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    objKomponente.NextGruppe3 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    // CP2 to CP3, which completes the Kreuzungsweiche swap table.
                                    // NextGruppe2 is cleared once its ItemElementName has been
                                    // read.
                                    objKomponente.NextGruppe3 = new NextGruppeType();
                                    objKomponente.NextGruppe3.Item = m_objRef.ID;
                                    objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                    objKomponente.NextGruppe2 = null;
                                }
                            }
                        }
                    }
                }
            }
            // Actualize sits outside every condition, so it runs on each double-click on this box,
            // including ones where no slot changed.
            this.Actualize();
        }

        /// <summary>
        /// Same rewiring as pictureBoxLinks_DoubleClick, applied to the component in
        /// ConnectionObjLinksUnten, with an identical point mapping per Type.
        /// </summary>
        private void pictureBoxLinksUnten_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is rewired unless ConnectionObjLinksUnten and m_objRef are both set, because
            // the new slot takes its Item from m_objRef.ID.
            if (ConnectionObjLinksUnten != null && m_objRef != null)
            {
                // A connection object that is not an ESTWRootWeichengruppe yields null here, and
                // the handler only refreshes.
                ESTWRootWeichengruppe objKomponente = ConnectionObjLinksUnten as ESTWRootWeichengruppe;
                if (objKomponente != null)
                {
                    // The same four Type values as in the other handlers are accepted. Other Types
                    // are left untouched.
                    if (objKomponente.Type == ESTWRootWeichengruppeType.Weiche || objKomponente.Type == ESTWRootWeichengruppeType.Dreiwegeweiche || objKomponente.Type == ESTWRootWeichengruppeType.Kreuzung || objKomponente.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                    {
                        INextGruppe objNextGruppe;
                        INextGruppe objNextGruppeControl;
                        ConnectionPoint objNextVerbindungOfGruppe;
                        ConnectionPoint objNextVerbindung;
                        // The outputs are used as in pictureBoxLinks_DoubleClick:
                        // objNextVerbindungOfGruppe picks the branch, and objNextVerbindung goes
                        // into the rebuilt slot.
                        FindIdenticalId(objKomponente, m_objRef, out objNextGruppe, out objNextGruppeControl, out objNextVerbindungOfGruppe, out objNextVerbindung);
                        // Without both INextGruppe outputs the control entry could not be
                        // repointed, so the component is left as it is.
                        if (objNextGruppe != null && objNextGruppeControl != null)
                        {
                            if (objKomponente.Type == ESTWRootWeichengruppeType.Weiche)
                            {
                                // Weiche toggle from CP2 to CP3. NextGruppe2 must still be set,
                                // because its ItemElementName is copied before it is cleared.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    objKomponente.NextGruppe3 = new NextGruppeType();
                                    objKomponente.NextGruppe3.Item = m_objRef.ID;
                                    objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                    objKomponente.NextGruppe2 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                {
                                    // Weiche toggle back from CP3 to CP2. The control entry is
                                    // repointed to CP2 before NextGruppe3 is nulled.
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    objKomponente.NextGruppe3 = null;
                                }
                            }
                            else if (objKomponente.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                            {
                                // Dreiwegeweiche step CP3 to CP2, the first of the three steps in
                                // the 2, 4, 3 cycle.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                {
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    objKomponente.NextGruppe3 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    // Step CP2 to CP4. Slot 4 takes the link and the control entry
                                    // becomes CP4.
                                    objKomponente.NextGruppe4 = new NextGruppeType();
                                    objKomponente.NextGruppe4.Item = m_objRef.ID;
                                    objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                    objKomponente.NextGruppe2 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                {
                                    // Step CP4 to CP3, closing the cycle so the next click starts
                                    // over at CP3 to CP2.
                                    objKomponente.NextGruppe3 = new NextGruppeType();
                                    objKomponente.NextGruppe3.Item = m_objRef.ID;
                                    objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                    objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                    objKomponente.NextGruppe4 = null;
                                }
                            }
                            else if (objKomponente.Type == ESTWRootWeichengruppeType.Kreuzung)
                            {
                                // Kreuzung swap CP1 to CP4. NextGruppe1 is read for
                                // ItemElementName, then cleared.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP1)
                                {
                                    objKomponente.NextGruppe4 = new NextGruppeType();
                                    objKomponente.NextGruppe4.Item = m_objRef.ID;
                                    objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe1.ItemElementName;
                                    objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                    objKomponente.NextGruppe1 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                {
                                    // Kreuzung swap CP4 back to CP1, so two double-clicks restore
                                    // the original slot.
                                    objKomponente.NextGruppe1 = new NextGruppeType();
                                    objKomponente.NextGruppe1.Item = m_objRef.ID;
                                    objKomponente.NextGruppe1.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                    objKomponente.NextGruppe1.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP1;
                                    objKomponente.NextGruppe4 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                {
                                    // Kreuzung second pair, CP3 to CP2, with the control entry set
                                    // to CP2.
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    objKomponente.NextGruppe3 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    // Kreuzung second pair, CP2 to CP3. NextGruppe2 is nulled
                                    // after its ItemElementName was copied.
                                    objKomponente.NextGruppe3 = new NextGruppeType();
                                    objKomponente.NextGruppe3.Item = m_objRef.ID;
                                    objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                    objKomponente.NextGruppe2 = null;
                                }
                            }
                            else if (objKomponente.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                            {
                                // Kreuzungsweiche CP1 to CP4, the same as the Kreuzung branch.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP1)
                                {
                                    objKomponente.NextGruppe4 = new NextGruppeType();
                                    objKomponente.NextGruppe4.Item = m_objRef.ID;
                                    objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe1.ItemElementName;
                                    objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                    objKomponente.NextGruppe1 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                {
                                    // Kreuzungsweiche CP4 to CP1, restoring the link to slot 1.
                                    objKomponente.NextGruppe1 = new NextGruppeType();
                                    objKomponente.NextGruppe1.Item = m_objRef.ID;
                                    objKomponente.NextGruppe1.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                    objKomponente.NextGruppe1.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP1;
                                    objKomponente.NextGruppe4 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                {
                                    // Kreuzungsweiche CP3 to CP2 within the second pair.
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    objKomponente.NextGruppe3 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    // Kreuzungsweiche CP2 to CP3. Any previous content of
                                    // NextGruppe3 is replaced by the new entry.
                                    objKomponente.NextGruppe3 = new NextGruppeType();
                                    objKomponente.NextGruppe3.Item = m_objRef.ID;
                                    objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                    objKomponente.NextGruppe2 = null;
                                }
                            }
                        }
                    }
                }
            }
            // Refresh for this box, run whether or not a slot moved.
            this.Actualize();
        }

        /// <summary>
        /// Besides the ESTWRootWeichengruppe table shared with the other two handlers, this handler
        /// also rewires an ESTWRootRichtungswechselgruppe in ConnectionObjRechtsOben.
        /// </summary>
        private void pictureBoxRechtsOben_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is rewired unless both ConnectionObjRechtsOben and m_objRef are set.
            if (ConnectionObjRechtsOben != null && m_objRef != null)
            {
                // The ESTWRootRichtungswechselgruppe test runs first. An object of neither tested
                // type changes nothing.
                if (ConnectionObjRechtsOben is ESTWRootRichtungswechselgruppe)
                {
                    ESTWRootRichtungswechselgruppe objKomponente = ConnectionObjRechtsOben as ESTWRootRichtungswechselgruppe;
                    if (objKomponente != null)
                    {
                            INextGruppe objNextGruppe;
                            INextGruppe objNextGruppeControl;
                            ConnectionPoint objNextVerbindungOfGruppe;
                            ConnectionPoint objNextVerbindung;
                            // No Type filter applies to ESTWRootRichtungswechselgruppe, so any
                            // instance goes straight to FindIdenticalId.
                            FindIdenticalId(objKomponente, m_objRef, out objNextGruppe, out objNextGruppeControl, out objNextVerbindungOfGruppe, out objNextVerbindung);
                            // Both INextGruppe outputs must be non-null, since each branch below
                            // repoints objNextGruppeControl.
                            if (objNextGruppe != null && objNextGruppeControl != null)
                            {
                                // Only CP1 and CP2 are handled for this group, and each click
                                // swaps between them. Example: a link in NextGruppe1 at CP1 moves
                                // to NextGruppe2, the control entry becomes CP2 and
                                // IsShowConnector1 turns false.
                                if (objNextVerbindungOfGruppe == ConnectionPoint.CP1)
                                {
                                    // IsShowConnector1 tracks slot 1: it is false once the link
                                    // leaves CP1 and set back to true in the CP2 branch, matching
                                    // whether NextGruppe1 holds the link after the swap.
                                    objKomponente.IsShowConnector1 = false;
                                    objKomponente.NextGruppe2 = new NextGruppeType();
                                    objKomponente.NextGruppe2.Item = m_objRef.ID;
                                    // NextGruppe1 must still be set here, because its
                                    // ItemElementName is copied before the slot is cleared at the
                                    // end of the block.
                                    objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe1.ItemElementName;
                                    objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                    objKomponente.NextGruppe1 = null;
                                }
                                else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                {
                                    // Returning the link to CP1 turns IsShowConnector1 back on, in
                                    // step with the new NextGruppe1.
                                    objKomponente.IsShowConnector1 = true;
                                    objKomponente.NextGruppe1 = new NextGruppeType();
                                    objKomponente.NextGruppe1.Item = m_objRef.ID;
                                    // Read from NextGruppe2 before it is nulled at the end of this
                                    // block.
                                    objKomponente.NextGruppe1.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                    objKomponente.NextGruppe1.VerbindungMit = objNextVerbindung;
                                    objNextGruppeControl.VerbindungMit = ConnectionPoint.CP1;
                                    // Of the two slots touched here, NextGruppe1 now holds the
                                    // link to m_objRef and NextGruppe2 is empty.
                                    objKomponente.NextGruppe2 = null;
                                }
                            }
                    }
                }
                else if (ConnectionObjRechtsOben is ESTWRootWeichengruppe)
                {
                    // Reached only when the object is not an ESTWRootRichtungswechselgruppe. From
                    // here the body repeats the ESTWRootWeichengruppe table of the other handlers.
                    ESTWRootWeichengruppe objKomponente = ConnectionObjRechtsOben as ESTWRootWeichengruppe;
                    if (objKomponente != null)
                    {
                        // The same four Type values are accepted. Any other Type leaves the
                        // component unchanged.
                        if (objKomponente.Type == ESTWRootWeichengruppeType.Weiche || objKomponente.Type == ESTWRootWeichengruppeType.Dreiwegeweiche || objKomponente.Type == ESTWRootWeichengruppeType.Kreuzung || objKomponente.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                        {
                            INextGruppe objNextGruppe;
                            INextGruppe objNextGruppeControl;
                            ConnectionPoint objNextVerbindungOfGruppe;
                            ConnectionPoint objNextVerbindung;
                            // Same call and output use as in the other handlers: the branch is
                            // chosen by objNextVerbindungOfGruppe.
                            FindIdenticalId(objKomponente, m_objRef, out objNextGruppe, out objNextGruppeControl, out objNextVerbindungOfGruppe, out objNextVerbindung);
                            // Both INextGruppe outputs must be set before any rewrite.
                            if (objNextGruppe != null && objNextGruppeControl != null)
                            {
                                if (objKomponente.Type == ESTWRootWeichengruppeType.Weiche)
                                {
                                    // Weiche CP2 to CP3, with the control entry following to CP3.
                                    if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                    {
                                        objKomponente.NextGruppe3 = new NextGruppeType();
                                        objKomponente.NextGruppe3.Item = m_objRef.ID;
                                        objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                        objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                        objKomponente.NextGruppe2 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                    {
                                        // Weiche CP3 back to CP2. NextGruppe3 is cleared after its
                                        // ItemElementName was copied.
                                        objKomponente.NextGruppe2 = new NextGruppeType();
                                        objKomponente.NextGruppe2.Item = m_objRef.ID;
                                        objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                        objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                        objKomponente.NextGruppe3 = null;
                                    }
                                }
                                else if (objKomponente.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                                {
                                    // Dreiwegeweiche step CP3 to CP2 in the 2, 4, 3 cycle.
                                    if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                    {
                                        objKomponente.NextGruppe2 = new NextGruppeType();
                                        objKomponente.NextGruppe2.Item = m_objRef.ID;
                                        objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                        objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                        objKomponente.NextGruppe3 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                    {
                                        // Dreiwegeweiche step CP2 to CP4, which moves the link
                                        // into slot 4.
                                        objKomponente.NextGruppe4 = new NextGruppeType();
                                        objKomponente.NextGruppe4.Item = m_objRef.ID;
                                        objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                        objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                        objKomponente.NextGruppe2 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                    {
                                        // Dreiwegeweiche step CP4 to CP3, closing the cycle.
                                        objKomponente.NextGruppe3 = new NextGruppeType();
                                        objKomponente.NextGruppe3.Item = m_objRef.ID;
                                        objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                        objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                        objKomponente.NextGruppe4 = null;
                                    }
                                }
                                else if (objKomponente.Type == ESTWRootWeichengruppeType.Kreuzung)
                                {
                                    // Kreuzung CP1 to CP4 within the first pair.
                                    if (objNextVerbindungOfGruppe == ConnectionPoint.CP1)
                                    {
                                        objKomponente.NextGruppe4 = new NextGruppeType();
                                        objKomponente.NextGruppe4.Item = m_objRef.ID;
                                        objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe1.ItemElementName;
                                        objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                        objKomponente.NextGruppe1 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                    {
                                        // Kreuzung CP4 to CP1, undoing the previous swap.
                                        objKomponente.NextGruppe1 = new NextGruppeType();
                                        objKomponente.NextGruppe1.Item = m_objRef.ID;
                                        objKomponente.NextGruppe1.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                        objKomponente.NextGruppe1.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP1;
                                        objKomponente.NextGruppe4 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                    {
                                        // Kreuzung CP3 to CP2 within the second pair.
                                        objKomponente.NextGruppe2 = new NextGruppeType();
                                        objKomponente.NextGruppe2.Item = m_objRef.ID;
                                        objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                        objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                        objKomponente.NextGruppe3 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                    {
                                        // Kreuzung CP2 to CP3, completing the second pair.
                                        objKomponente.NextGruppe3 = new NextGruppeType();
                                        objKomponente.NextGruppe3.Item = m_objRef.ID;
                                        objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                        objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                        objKomponente.NextGruppe2 = null;
                                    }
                                }
                                else if (objKomponente.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                                {
                                    // Kreuzungsweiche CP1 to CP4, mirroring Kreuzung.
                                    if (objNextVerbindungOfGruppe == ConnectionPoint.CP1)
                                    {
                                        objKomponente.NextGruppe4 = new NextGruppeType();
                                        objKomponente.NextGruppe4.Item = m_objRef.ID;
                                        objKomponente.NextGruppe4.ItemElementName = objKomponente.NextGruppe1.ItemElementName;
                                        objKomponente.NextGruppe4.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP4;
                                        objKomponente.NextGruppe1 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP4)
                                    {
                                        // Kreuzungsweiche CP4 to CP1.
                                        objKomponente.NextGruppe1 = new NextGruppeType();
                                        objKomponente.NextGruppe1.Item = m_objRef.ID;
                                        objKomponente.NextGruppe1.ItemElementName = objKomponente.NextGruppe4.ItemElementName;
                                        objKomponente.NextGruppe1.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP1;
                                        objKomponente.NextGruppe4 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP3)
                                    {
                                        // Kreuzungsweiche CP3 to CP2.
                                        objKomponente.NextGruppe2 = new NextGruppeType();
                                        objKomponente.NextGruppe2.Item = m_objRef.ID;
                                        objKomponente.NextGruppe2.ItemElementName = objKomponente.NextGruppe3.ItemElementName;
                                        objKomponente.NextGruppe2.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP2;
                                        objKomponente.NextGruppe3 = null;
                                    }
                                    else if (objNextVerbindungOfGruppe == ConnectionPoint.CP2)
                                    {
                                        // Kreuzungsweiche CP2 to CP3. NextGruppe2 is read before
                                        // it is cleared.
                                        objKomponente.NextGruppe3 = new NextGruppeType();
                                        objKomponente.NextGruppe3.Item = m_objRef.ID;
                                        objKomponente.NextGruppe3.ItemElementName = objKomponente.NextGruppe2.ItemElementName;
                                        objKomponente.NextGruppe3.VerbindungMit = objNextVerbindung;
                                        objNextGruppeControl.VerbindungMit = ConnectionPoint.CP3;
                                        objKomponente.NextGruppe2 = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Refresh after every double-click on this box, whether or not anything was rewired.
            this.Actualize();
        }
    }
}
