/*
 * Looks for a two-way link between connobj and objRef. One side is a group slot on connobj, slots
 * 1 to 4, whose Item equals objRef.ID; the other is a group slot on objRef, slots 1 to 48, whose
 * Item equals connobj.ID. The objRef slots are first filtered down to those that point back at
 * connobj. Four blocks then try connobj's slots in ascending order, each gated by a found flag,
 * and inside each block an else-if chain takes the lowest surviving objRef slot. Results leave
 * only through the out parameters as both group objects and both slot numbers; no field of the
 * control is touched.
 */
using ESTWSpurplanEditor.Properties;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Schema;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : UserControl
    {
        /// <summary>
        /// A match needs both directions to agree: connobj's slot must name objRef and objRef's
        /// slot must name connobj. When no such pair exists, or either argument is null, the method
        /// returns normally with congrp and objGrp null and both connection points at CP1. A real
        /// match through slot 1 on both sides also yields CP1/CP1, so only a non-null congrp or
        /// objGrp tells success apart. Every matching branch sets congrp from a slot group already
        /// checked to be non-null.
        /// </summary>
        void FindIdenticalId(IUniqueID connobj,IUniqueID objRef,out INextGruppe congrp, out INextGruppe objGrp,out ConnectionPoint concp,out ConnectionPoint objCp)
        {
            // These starting values are what the caller receives whenever nothing matches. Every
            // matching branch below overwrites all four outputs together, so a mix of default and
            // matched values is never returned.
            congrp = null ;
            objGrp = null ;
            // concp can only end as CP1, CP2, CP3 or CP4, because connobj is probed through four
            // slots. objCp can end as any value from CP1 to CP48.
            concp = ConnectionPoint.CP1 ;
            objCp= ConnectionPoint.CP1 ;
            // cg1 to cg4 are typed views of connobj, one per probed slot interface; there is no
            // cg5 or higher because connobj is never searched past slot 4. og1 to og4, like og5 to
            // og48 below, are views of objRef that stay null unless the filter further down finds
            // that slot pointing back at connobj.
            INextGruppe1 cg1, og1;cg1 = null; og1= null;
            INextGruppe2 cg2, og2;cg2 = null; og2= null;
            INextGruppe3 cg3, og3;cg3 = null; og3= null;
            INextGruppe4 cg4, og4;cg4 = null; og4= null;
            // From slot 5 up only objRef is examined, so these og variables have no cg
            // counterpart. A connobj that names objRef only in, say, a fifth slot is never matched
            // by this method.
            INextGruppe5 og5; og5= null;
            INextGruppe6 og6; og6= null;
            INextGruppe7 og7; og7= null;
            INextGruppe8 og8; og8= null;
            INextGruppe9 og9; og9= null;
            INextGruppe10 og10; og10= null;
            INextGruppe11 og11; og11= null;
            INextGruppe12 og12; og12= null;
            INextGruppe13 og13; og13= null;
            INextGruppe14 og14; og14= null;
            INextGruppe15 og15; og15= null;
            INextGruppe16 og16; og16= null;
            INextGruppe17 og17; og17= null;
            INextGruppe18 og18; og18= null;
            INextGruppe19 og19; og19= null;
            INextGruppe20 og20; og20= null;
            INextGruppe21 og21; og21= null;
            INextGruppe22 og22; og22= null;
            INextGruppe23 og23; og23= null;
            INextGruppe24 og24; og24= null;
            INextGruppe25 og25; og25= null;
            INextGruppe26 og26; og26= null;
            INextGruppe27 og27; og27= null;
            INextGruppe28 og28; og28= null;
            INextGruppe29 og29; og29= null;
            INextGruppe30 og30; og30= null;
            INextGruppe31 og31; og31= null;
            INextGruppe32 og32; og32= null;
            INextGruppe33 og33; og33= null;
            INextGruppe34 og34; og34= null;
            INextGruppe35 og35; og35= null;
            INextGruppe36 og36; og36= null;
            INextGruppe37 og37; og37= null;
            INextGruppe38 og38; og38= null;
            INextGruppe39 og39; og39= null;
            INextGruppe40 og40; og40= null;
            INextGruppe41 og41; og41= null;
            INextGruppe42 og42; og42= null;
            INextGruppe43 og43; og43= null;
            INextGruppe44 og44; og44= null;
            INextGruppe45 og45; og45= null;
            INextGruppe46 og46; og46= null;
            INextGruppe47 og47; og47= null;
            INextGruppe48 og48; og48= null;
            // cg1s to cg4s hold the group objects stored in connobj's first four slots. Each stays
            // null when connobj is null, lacks that interface, or has that slot empty. A null here
            // makes the block for that slot skip at once.
            INextGruppe cg1s = null;
            INextGruppe cg2s = null;
            INextGruppe cg3s = null;
            INextGruppe cg4s = null;
            // The as cast yields null instead of throwing when connobj does not implement the
            // interface or is itself null. A null connobj therefore ends with all four cgNs null
            // and every block skipped.
            cg1= connobj as INextGruppe1;
            // The slot is read once here and kept in cg1s, so congrp in block one is exactly the
            // object NextGruppe1 returned at this point, not a later re-read.
            if (cg1 != null) { cg1s = cg1.NextGruppe1; }
            // Each slot is read independently. An object implementing only INextGruppe2 and
            // INextGruppe4, for example, leaves cg1s and cg3s null while cg2s and cg4s carry its
            // groups, so only blocks two and four can match.
            cg2 = connobj as INextGruppe2;
            if (cg2 != null) { cg2s = cg2.NextGruppe2; }
            // A connobj that implements INextGruppe3 but has an empty third slot leaves cg3s null,
            // and block three treats that exactly like a missing interface.
            cg3 = connobj as INextGruppe3;
            if (cg3 != null) { cg3s = cg3.NextGruppe3; }
            // Slot 4 is the last connobj slot read. It feeds the final block, which is tried only
            // after slots 1 to 3 have all failed.
            cg4 = connobj as INextGruppe4;
            if (cg4 != null) { cg4s = cg4.NextGruppe4; }

            // thisFound gates blocks two to four: once a block records a match, later blocks are
            // skipped, so the lowest connobj slot naming objRef wins. Example: if connobj's slots
            // 1 and 3 both name objRef and objRef points back, the result has concp CP1 and block
            // three never runs.
            bool thisFound = false;
            // A null objRef leaves every og variable null, so no branch below is entered and
            // objRef.ID is never read. The method then returns the defaults without throwing.
            // Only objRef slots whose group names connobj are kept, so each chain below stops at
            // the first objRef slot that links back to connobj.
            if (objRef as INextGruppe1 != null && connobj != null && (objRef as INextGruppe1).NextGruppe1 != null && (objRef as INextGruppe1).NextGruppe1.Item == connobj.ID)  { og1 = objRef as INextGruppe1; }
            // The conditions are ordered for && short-circuiting. The cast is checked first, then
            // connobj, then the slot, and only then are Item and connobj.ID read. Moving the Item
            // comparison earlier would throw a NullReferenceException for an empty slot or a null
            // connobj.
            if (objRef as INextGruppe2 != null && connobj != null && (objRef as INextGruppe2).NextGruppe2 != null && (objRef as INextGruppe2).NextGruppe2.Item == connobj.ID)  { og2 = objRef as INextGruppe2; }
            // Example: objRef's NextGruppe3 holds a group whose Item equals connobj.ID, so og3
            // becomes objRef. Had NextGruppe3 named some third object, og3 would stay null
            // although objRef implements INextGruppe3, and every og3 branch below would be passed
            // over.
            if (objRef as INextGruppe3 != null && connobj != null && (objRef as INextGruppe3).NextGruppe3 != null && (objRef as INextGruppe3).NextGruppe3.Item == connobj.ID)  { og3 = objRef as INextGruppe3; }
            if (objRef as INextGruppe4 != null && connobj != null && (objRef as INextGruppe4).NextGruppe4 != null && (objRef as INextGruppe4).NextGruppe4.Item == connobj.ID)  { og4 = objRef as INextGruppe4; }
            // Several og variables can be set at once when objRef has more than one slot naming
            // connobj. The filter keeps them all, and the order of the chains below decides which
            // one is reported.
            if (objRef as INextGruppe5 != null && connobj != null && (objRef as INextGruppe5).NextGruppe5 != null && (objRef as INextGruppe5).NextGruppe5.Item == connobj.ID)  { og5 = objRef as INextGruppe5; }
            if (objRef as INextGruppe6 != null && connobj != null && (objRef as INextGruppe6).NextGruppe6 != null && (objRef as INextGruppe6).NextGruppe6.Item == connobj.ID)  { og6 = objRef as INextGruppe6; }
            if (objRef as INextGruppe7 != null && connobj != null && (objRef as INextGruppe7).NextGruppe7 != null && (objRef as INextGruppe7).NextGruppe7.Item == connobj.ID)  { og7 = objRef as INextGruppe7; }
            // Each filter line writes only its own og variable and reads nothing written by
            // another line. The 48 tests are therefore independent of one another and of their
            // order.
            if (objRef as INextGruppe8 != null && connobj != null && (objRef as INextGruppe8).NextGruppe8 != null && (objRef as INextGruppe8).NextGruppe8.Item == connobj.ID)  { og8 = objRef as INextGruppe8; }
            if (objRef as INextGruppe9 != null && connobj != null && (objRef as INextGruppe9).NextGruppe9 != null && (objRef as INextGruppe9).NextGruppe9.Item == connobj.ID)  { og9 = objRef as INextGruppe9; }
            if (objRef as INextGruppe10 != null && connobj != null && (objRef as INextGruppe10).NextGruppe10 != null && (objRef as INextGruppe10).NextGruppe10.Item == connobj.ID)  { og10 = objRef as INextGruppe10; }
            if (objRef as INextGruppe11 != null && connobj != null && (objRef as INextGruppe11).NextGruppe11 != null && (objRef as INextGruppe11).NextGruppe11.Item == connobj.ID)  { og11 = objRef as INextGruppe11; }
            if (objRef as INextGruppe12 != null && connobj != null && (objRef as INextGruppe12).NextGruppe12 != null && (objRef as INextGruppe12).NextGruppe12.Item == connobj.ID)  { og12 = objRef as INextGruppe12; }
            if (objRef as INextGruppe13 != null && connobj != null && (objRef as INextGruppe13).NextGruppe13 != null && (objRef as INextGruppe13).NextGruppe13.Item == connobj.ID)  { og13 = objRef as INextGruppe13; }
            if (objRef as INextGruppe14 != null && connobj != null && (objRef as INextGruppe14).NextGruppe14 != null && (objRef as INextGruppe14).NextGruppe14.Item == connobj.ID)  { og14 = objRef as INextGruppe14; }
            // The filter runs once, before any block, so all four connobj blocks below see the
            // same set of kept og variables; only tgs changes from block to block.
            if (objRef as INextGruppe15 != null && connobj != null && (objRef as INextGruppe15).NextGruppe15 != null && (objRef as INextGruppe15).NextGruppe15.Item == connobj.ID)  { og15 = objRef as INextGruppe15; }
            if (objRef as INextGruppe16 != null && connobj != null && (objRef as INextGruppe16).NextGruppe16 != null && (objRef as INextGruppe16).NextGruppe16.Item == connobj.ID)  { og16 = objRef as INextGruppe16; }
            if (objRef as INextGruppe17 != null && connobj != null && (objRef as INextGruppe17).NextGruppe17 != null && (objRef as INextGruppe17).NextGruppe17.Item == connobj.ID)  { og17 = objRef as INextGruppe17; }
            if (objRef as INextGruppe18 != null && connobj != null && (objRef as INextGruppe18).NextGruppe18 != null && (objRef as INextGruppe18).NextGruppe18.Item == connobj.ID)  { og18 = objRef as INextGruppe18; }
            if (objRef as INextGruppe19 != null && connobj != null && (objRef as INextGruppe19).NextGruppe19 != null && (objRef as INextGruppe19).NextGruppe19.Item == connobj.ID)  { og19 = objRef as INextGruppe19; }
            // connobj.ID is read on every line whose first three conditions hold, but objRef.ID is
            // not read in the filter at all. It is read only inside the chains, where a non-null
            // og already proves objRef is non-null.
            if (objRef as INextGruppe20 != null && connobj != null && (objRef as INextGruppe20).NextGruppe20 != null && (objRef as INextGruppe20).NextGruppe20.Item == connobj.ID)  { og20 = objRef as INextGruppe20; }
            if (objRef as INextGruppe21 != null && connobj != null && (objRef as INextGruppe21).NextGruppe21 != null && (objRef as INextGruppe21).NextGruppe21.Item == connobj.ID)  { og21 = objRef as INextGruppe21; }
            if (objRef as INextGruppe22 != null && connobj != null && (objRef as INextGruppe22).NextGruppe22 != null && (objRef as INextGruppe22).NextGruppe22.Item == connobj.ID)  { og22 = objRef as INextGruppe22; }
            if (objRef as INextGruppe23 != null && connobj != null && (objRef as INextGruppe23).NextGruppe23 != null && (objRef as INextGruppe23).NextGruppe23.Item == connobj.ID)  { og23 = objRef as INextGruppe23; }
            if (objRef as INextGruppe24 != null && connobj != null && (objRef as INextGruppe24).NextGruppe24 != null && (objRef as INextGruppe24).NextGruppe24.Item == connobj.ID)  { og24 = objRef as INextGruppe24; }
            // A one-sided link still sets og here. If objRef's slot 25 names connobj but none of
            // connobj's first four slots names objRef, og25 is kept, yet every block's inner test
            // fails and the defaults are returned.
            if (objRef as INextGruppe25 != null && connobj != null && (objRef as INextGruppe25).NextGruppe25 != null && (objRef as INextGruppe25).NextGruppe25.Item == connobj.ID)  { og25 = objRef as INextGruppe25; }
            if (objRef as INextGruppe26 != null && connobj != null && (objRef as INextGruppe26).NextGruppe26 != null && (objRef as INextGruppe26).NextGruppe26.Item == connobj.ID)  { og26 = objRef as INextGruppe26; }
            if (objRef as INextGruppe27 != null && connobj != null && (objRef as INextGruppe27).NextGruppe27 != null && (objRef as INextGruppe27).NextGruppe27.Item == connobj.ID)  { og27 = objRef as INextGruppe27; }
            if (objRef as INextGruppe28 != null && connobj != null && (objRef as INextGruppe28).NextGruppe28 != null && (objRef as INextGruppe28).NextGruppe28.Item == connobj.ID)  { og28 = objRef as INextGruppe28; }
            if (objRef as INextGruppe29 != null && connobj != null && (objRef as INextGruppe29).NextGruppe29 != null && (objRef as INextGruppe29).NextGruppe29.Item == connobj.ID)  { og29 = objRef as INextGruppe29; }
            if (objRef as INextGruppe30 != null && connobj != null && (objRef as INextGruppe30).NextGruppe30 != null && (objRef as INextGruppe30).NextGruppe30.Item == connobj.ID)  { og30 = objRef as INextGruppe30; }
            if (objRef as INextGruppe31 != null && connobj != null && (objRef as INextGruppe31).NextGruppe31 != null && (objRef as INextGruppe31).NextGruppe31.Item == connobj.ID)  { og31 = objRef as INextGruppe31; }
            // The mirror case also returns defaults. If connobj's slot 1 names objRef but no
            // objRef slot names connobj, all og variables remain null, block one's chain enters no
            // branch, and the same happens in blocks two to four.
            if (objRef as INextGruppe32 != null && connobj != null && (objRef as INextGruppe32).NextGruppe32 != null && (objRef as INextGruppe32).NextGruppe32.Item == connobj.ID)  { og32 = objRef as INextGruppe32; }
            if (objRef as INextGruppe33 != null && connobj != null && (objRef as INextGruppe33).NextGruppe33 != null && (objRef as INextGruppe33).NextGruppe33.Item == connobj.ID)  { og33 = objRef as INextGruppe33; }
            if (objRef as INextGruppe34 != null && connobj != null && (objRef as INextGruppe34).NextGruppe34 != null && (objRef as INextGruppe34).NextGruppe34.Item == connobj.ID)  { og34 = objRef as INextGruppe34; }
            if (objRef as INextGruppe35 != null && connobj != null && (objRef as INextGruppe35).NextGruppe35 != null && (objRef as INextGruppe35).NextGruppe35.Item == connobj.ID)  { og35 = objRef as INextGruppe35; }
            if (objRef as INextGruppe36 != null && connobj != null && (objRef as INextGruppe36).NextGruppe36 != null && (objRef as INextGruppe36).NextGruppe36.Item == connobj.ID)  { og36 = objRef as INextGruppe36; }
            if (objRef as INextGruppe37 != null && connobj != null && (objRef as INextGruppe37).NextGruppe37 != null && (objRef as INextGruppe37).NextGruppe37.Item == connobj.ID)  { og37 = objRef as INextGruppe37; }
            if (objRef as INextGruppe38 != null && connobj != null && (objRef as INextGruppe38).NextGruppe38 != null && (objRef as INextGruppe38).NextGruppe38.Item == connobj.ID)  { og38 = objRef as INextGruppe38; }
            if (objRef as INextGruppe39 != null && connobj != null && (objRef as INextGruppe39).NextGruppe39 != null && (objRef as INextGruppe39).NextGruppe39.Item == connobj.ID)  { og39 = objRef as INextGruppe39; }
            // Supporting one more objRef slot would need a variable above, a filter line here, and
            // a branch in each of the four chains with its matching ConnectionPoint value, all
            // kept in ascending order.
            if (objRef as INextGruppe40 != null && connobj != null && (objRef as INextGruppe40).NextGruppe40 != null && (objRef as INextGruppe40).NextGruppe40.Item == connobj.ID)  { og40 = objRef as INextGruppe40; }
            if (objRef as INextGruppe41 != null && connobj != null && (objRef as INextGruppe41).NextGruppe41 != null && (objRef as INextGruppe41).NextGruppe41.Item == connobj.ID)  { og41 = objRef as INextGruppe41; }
            if (objRef as INextGruppe42 != null && connobj != null && (objRef as INextGruppe42).NextGruppe42 != null && (objRef as INextGruppe42).NextGruppe42.Item == connobj.ID)  { og42 = objRef as INextGruppe42; }
            if (objRef as INextGruppe43 != null && connobj != null && (objRef as INextGruppe43).NextGruppe43 != null && (objRef as INextGruppe43).NextGruppe43.Item == connobj.ID)  { og43 = objRef as INextGruppe43; }
            if (objRef as INextGruppe44 != null && connobj != null && (objRef as INextGruppe44).NextGruppe44 != null && (objRef as INextGruppe44).NextGruppe44.Item == connobj.ID)  { og44 = objRef as INextGruppe44; }
            if (objRef as INextGruppe45 != null && connobj != null && (objRef as INextGruppe45).NextGruppe45 != null && (objRef as INextGruppe45).NextGruppe45.Item == connobj.ID)  { og45 = objRef as INextGruppe45; }
            if (objRef as INextGruppe46 != null && connobj != null && (objRef as INextGruppe46).NextGruppe46 != null && (objRef as INextGruppe46).NextGruppe46.Item == connobj.ID)  { og46 = objRef as INextGruppe46; }
            if (objRef as INextGruppe47 != null && connobj != null && (objRef as INextGruppe47).NextGruppe47 != null && (objRef as INextGruppe47).NextGruppe47.Item == connobj.ID)  { og47 = objRef as INextGruppe47; }
            // After this line og1 to og48 are final; nothing below assigns them, so the chains
            // only read what the filter decided.
            if (objRef as INextGruppe48 != null && connobj != null && (objRef as INextGruppe48).NextGruppe48 != null && (objRef as INextGruppe48).NextGruppe48.Item == connobj.ID)  { og48 = objRef as INextGruppe48; }

            // tgs is the single connobj slot group under test. It starts as connobj's slot 1,
            // which makes every match in this block report concp CP1.
            INextGruppe tgs = cg1s;
            // A null slot 1 skips the whole block without touching the outputs. thisFound stays
            // false, so block two then tries slot 2.
            if (tgs != null)
            {
                // The else-if chain enters only the first branch whose og is non-null, which is
                // the lowest-numbered objRef slot naming connobj. The NextGruppe1 != null part
                // always holds for a non-null og1, because the filter kept og1 only with that slot
                // filled.
                if(og1 != null && og1.NextGruppe1 != null)
                {
                    // Given the filter, the second comparison holds as long as NextGruppe1 still
                    // returns the group it returned above, so the match turns on tgs.Item ==
                    // objRef.ID. If the test fails no later branch is tried, which loses nothing:
                    // each later branch would repeat the same tgs.Item test.
                    if (tgs.Item == objRef.ID && og1.NextGruppe1.Item == connobj.ID) { 
                        // Setting thisFound here is what keeps blocks two to four from running and
                        // overwriting this result.
                        thisFound = true;
                        // Self-link case: if connobj and objRef are the same object and its slot 1
                        // names itself, og1 is kept and this branch matches. congrp and objGrp
                        // then both come from that one slot, reported as CP1/CP1.
                        congrp = tgs;
                        // objGrp receives objRef's own group object for the matched slot, not
                        // objRef itself, so the caller gets both ends of the link as group
                        // objects.
                        objGrp = og1.NextGruppe1;
                        concp = ConnectionPoint.CP1;
                        // Worked case: connobj.NextGruppe1.Item equals objRef.ID and
                        // objRef.NextGruppe1.Item equals connobj.ID. The result is congrp =
                        // connobj.NextGruppe1, objGrp = objRef.NextGruppe1 and CP1/CP1, the same
                        // connection points as the no-match defaults.
                        objCp = ConnectionPoint.CP1;
                    }
                } else if (og2 != null && og2.NextGruppe2 != null) {
                    if(tgs.Item == objRef.ID && og2.NextGruppe2.Item == connobj.ID) { 
                        thisFound = true;
                        // congrp is always tgs in this block, the slot 1 group of connobj,
                        // whichever objRef slot matched.
                        congrp = tgs;
                        objGrp = og2.NextGruppe2;
                        concp = ConnectionPoint.CP1;
                        // objCp follows the number of the og branch taken. Here objRef's second
                        // slot is the one pointing back, so the value is CP2.
                        objCp = ConnectionPoint.CP2;
                    }
                } else if (og3 != null && og3.NextGruppe3 != null) {
                    if(tgs.Item == objRef.ID && og3.NextGruppe3.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og3.NextGruppe3;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP3;
                    }
                } else if (og4 != null && og4.NextGruppe4 != null) {
                    if(tgs.Item == objRef.ID && og4.NextGruppe4.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og4.NextGruppe4;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP4;
                    }
                } else if (og5 != null && og5.NextGruppe5 != null) {
                    if(tgs.Item == objRef.ID && og5.NextGruppe5.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og5.NextGruppe5;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP5;
                    }
                } else if (og6 != null && og6.NextGruppe6 != null) {
                    if(tgs.Item == objRef.ID && og6.NextGruppe6.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og6.NextGruppe6;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP6;
                    }
                } else if (og7 != null && og7.NextGruppe7 != null) {
                    if(tgs.Item == objRef.ID && og7.NextGruppe7.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og7.NextGruppe7;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP7;
                    }
                } else if (og8 != null && og8.NextGruppe8 != null) {
                    if(tgs.Item == objRef.ID && og8.NextGruppe8.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og8.NextGruppe8;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP8;
                    }
                } else if (og9 != null && og9.NextGruppe9 != null) {
                    if(tgs.Item == objRef.ID && og9.NextGruppe9.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og9.NextGruppe9;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP9;
                    }
                } else if (og10 != null && og10.NextGruppe10 != null) {
                    if(tgs.Item == objRef.ID && og10.NextGruppe10.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og10.NextGruppe10;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP10;
                    }
                } else if (og11 != null && og11.NextGruppe11 != null) {
                    if(tgs.Item == objRef.ID && og11.NextGruppe11.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og11.NextGruppe11;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP11;
                    }
                } else if (og12 != null && og12.NextGruppe12 != null) {
                    if(tgs.Item == objRef.ID && og12.NextGruppe12.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og12.NextGruppe12;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP12;
                    }
                } else if (og13 != null && og13.NextGruppe13 != null) {
                    if(tgs.Item == objRef.ID && og13.NextGruppe13.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og13.NextGruppe13;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP13;
                    }
                } else if (og14 != null && og14.NextGruppe14 != null) {
                    if(tgs.Item == objRef.ID && og14.NextGruppe14.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og14.NextGruppe14;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP14;
                    }
                } else if (og15 != null && og15.NextGruppe15 != null) {
                    if(tgs.Item == objRef.ID && og15.NextGruppe15.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og15.NextGruppe15;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP15;
                    }
                } else if (og16 != null && og16.NextGruppe16 != null) {
                    if(tgs.Item == objRef.ID && og16.NextGruppe16.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og16.NextGruppe16;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP16;
                    }
                } else if (og17 != null && og17.NextGruppe17 != null) {
                    if(tgs.Item == objRef.ID && og17.NextGruppe17.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og17.NextGruppe17;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP17;
                    }
                } else if (og18 != null && og18.NextGruppe18 != null) {
                    if(tgs.Item == objRef.ID && og18.NextGruppe18.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og18.NextGruppe18;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP18;
                    }
                } else if (og19 != null && og19.NextGruppe19 != null) {
                    if(tgs.Item == objRef.ID && og19.NextGruppe19.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og19.NextGruppe19;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP19;
                    }
                } else if (og20 != null && og20.NextGruppe20 != null) {
                    if(tgs.Item == objRef.ID && og20.NextGruppe20.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og20.NextGruppe20;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP20;
                    }
                } else if (og21 != null && og21.NextGruppe21 != null) {
                    if(tgs.Item == objRef.ID && og21.NextGruppe21.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og21.NextGruppe21;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP21;
                    }
                } else if (og22 != null && og22.NextGruppe22 != null) {
                    if(tgs.Item == objRef.ID && og22.NextGruppe22.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og22.NextGruppe22;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP22;
                    }
                } else if (og23 != null && og23.NextGruppe23 != null) {
                    if(tgs.Item == objRef.ID && og23.NextGruppe23.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og23.NextGruppe23;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP23;
                    }
                } else if (og24 != null && og24.NextGruppe24 != null) {
                    if(tgs.Item == objRef.ID && og24.NextGruppe24.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og24.NextGruppe24;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP24;
                    }
                } else if (og25 != null && og25.NextGruppe25 != null) {
                    if(tgs.Item == objRef.ID && og25.NextGruppe25.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og25.NextGruppe25;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP25;
                    }
                } else if (og26 != null && og26.NextGruppe26 != null) {
                    if(tgs.Item == objRef.ID && og26.NextGruppe26.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og26.NextGruppe26;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP26;
                    }
                } else if (og27 != null && og27.NextGruppe27 != null) {
                    if(tgs.Item == objRef.ID && og27.NextGruppe27.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og27.NextGruppe27;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP27;
                    }
                } else if (og28 != null && og28.NextGruppe28 != null) {
                    if(tgs.Item == objRef.ID && og28.NextGruppe28.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og28.NextGruppe28;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP28;
                    }
                } else if (og29 != null && og29.NextGruppe29 != null) {
                    if(tgs.Item == objRef.ID && og29.NextGruppe29.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og29.NextGruppe29;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP29;
                    }
                } else if (og30 != null && og30.NextGruppe30 != null) {
                    if(tgs.Item == objRef.ID && og30.NextGruppe30.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og30.NextGruppe30;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP30;
                    }
                } else if (og31 != null && og31.NextGruppe31 != null) {
                    if(tgs.Item == objRef.ID && og31.NextGruppe31.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og31.NextGruppe31;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP31;
                    }
                } else if (og32 != null && og32.NextGruppe32 != null) {
                    if(tgs.Item == objRef.ID && og32.NextGruppe32.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og32.NextGruppe32;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP32;
                    }
                } else if (og33 != null && og33.NextGruppe33 != null) {
                    if(tgs.Item == objRef.ID && og33.NextGruppe33.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og33.NextGruppe33;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP33;
                    }
                } else if (og34 != null && og34.NextGruppe34 != null) {
                    if(tgs.Item == objRef.ID && og34.NextGruppe34.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og34.NextGruppe34;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP34;
                    }
                } else if (og35 != null && og35.NextGruppe35 != null) {
                    if(tgs.Item == objRef.ID && og35.NextGruppe35.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og35.NextGruppe35;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP35;
                    }
                } else if (og36 != null && og36.NextGruppe36 != null) {
                    if(tgs.Item == objRef.ID && og36.NextGruppe36.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og36.NextGruppe36;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP36;
                    }
                } else if (og37 != null && og37.NextGruppe37 != null) {
                    if(tgs.Item == objRef.ID && og37.NextGruppe37.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og37.NextGruppe37;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP37;
                    }
                } else if (og38 != null && og38.NextGruppe38 != null) {
                    if(tgs.Item == objRef.ID && og38.NextGruppe38.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og38.NextGruppe38;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP38;
                    }
                } else if (og39 != null && og39.NextGruppe39 != null) {
                    if(tgs.Item == objRef.ID && og39.NextGruppe39.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og39.NextGruppe39;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP39;
                    }
                } else if (og40 != null && og40.NextGruppe40 != null) {
                    if(tgs.Item == objRef.ID && og40.NextGruppe40.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og40.NextGruppe40;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP40;
                    }
                } else if (og41 != null && og41.NextGruppe41 != null) {
                    if(tgs.Item == objRef.ID && og41.NextGruppe41.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og41.NextGruppe41;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP41;
                    }
                } else if (og42 != null && og42.NextGruppe42 != null) {
                    if(tgs.Item == objRef.ID && og42.NextGruppe42.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og42.NextGruppe42;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP42;
                    }
                } else if (og43 != null && og43.NextGruppe43 != null) {
                    if(tgs.Item == objRef.ID && og43.NextGruppe43.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og43.NextGruppe43;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP43;
                    }
                } else if (og44 != null && og44.NextGruppe44 != null) {
                    if(tgs.Item == objRef.ID && og44.NextGruppe44.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og44.NextGruppe44;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP44;
                    }
                } else if (og45 != null && og45.NextGruppe45 != null) {
                    if(tgs.Item == objRef.ID && og45.NextGruppe45.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og45.NextGruppe45;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP45;
                    }
                } else if (og46 != null && og46.NextGruppe46 != null) {
                    if(tgs.Item == objRef.ID && og46.NextGruppe46.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og46.NextGruppe46;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP46;
                    }
                } else if (og47 != null && og47.NextGruppe47 != null) {
                    if(tgs.Item == objRef.ID && og47.NextGruppe47.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og47.NextGruppe47;
                        concp = ConnectionPoint.CP1;
                        objCp = ConnectionPoint.CP47;
                    }
                } else if (og48 != null && og48.NextGruppe48 != null) {
                    if(tgs.Item == objRef.ID && og48.NextGruppe48.Item == connobj.ID) { 
                        thisFound = true;
                        congrp = tgs;
                        objGrp = og48.NextGruppe48;
                        concp = ConnectionPoint.CP1;
                        // After this chain block one is done. Whether it matched is carried to the
                        // next block only through thisFound.
                        objCp = ConnectionPoint.CP48;
                    }
                }
            }
            // Block two runs only if block one recorded nothing, either because connobj's slot 1
            // is empty or because its Item is not objRef.ID.
            if (!thisFound)
            {
                // tgs is reused for connobj's slot 2. The og variables are unchanged from the
                // filter, so the chain below picks the same objRef slot block one would have.
                tgs = cg2s;
                if (tgs != null)
                {
                    // Worked case: connobj.NextGruppe1 names a third object, connobj.NextGruppe2
                    // names objRef, and objRef.NextGruppe1 names connobj. Block one's inner test
                    // fails, this branch matches, and the result is concp CP2 with objCp CP1.
                    if(og1 != null && og1.NextGruppe1 != null)
                    {
                        if (tgs.Item == objRef.ID && og1.NextGruppe1.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og1.NextGruppe1;
                            // concp records that connobj's second slot is the linking one; every
                            // branch of this block reports CP2.
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP1;
                        }
                    } else if (og2 != null && og2.NextGruppe2 != null) {
                        if(tgs.Item == objRef.ID && og2.NextGruppe2.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og2.NextGruppe2;
                            concp = ConnectionPoint.CP2;
                            // A symmetric pair such as CP2/CP2 arises when each object stores the
                            // other in the same slot number. Nothing here requires that, and any
                            // pairing within the slot ranges is accepted.
                            objCp = ConnectionPoint.CP2;
                        }
                    } else if (og3 != null && og3.NextGruppe3 != null) {
                        if(tgs.Item == objRef.ID && og3.NextGruppe3.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og3.NextGruppe3;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP3;
                        }
                    } else if (og4 != null && og4.NextGruppe4 != null) {
                        if(tgs.Item == objRef.ID && og4.NextGruppe4.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og4.NextGruppe4;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP4;
                        }
                    } else if (og5 != null && og5.NextGruppe5 != null) {
                        if(tgs.Item == objRef.ID && og5.NextGruppe5.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og5.NextGruppe5;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP5;
                        }
                    } else if (og6 != null && og6.NextGruppe6 != null) {
                        if(tgs.Item == objRef.ID && og6.NextGruppe6.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og6.NextGruppe6;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP6;
                        }
                    } else if (og7 != null && og7.NextGruppe7 != null) {
                        // Cross-block case: connobj's slot 1 names some other object and slot 2
                        // names objRef, while objRef's slot 7 names connobj and slots 1 to 6 do
                        // not. Block one enters its og7 branch and fails on tgs.Item; this block
                        // enters the same branch and succeeds with CP2/CP7.
                        if(tgs.Item == objRef.ID && og7.NextGruppe7.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og7.NextGruppe7;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP7;
                        }
                    } else if (og8 != null && og8.NextGruppe8 != null) {
                        if(tgs.Item == objRef.ID && og8.NextGruppe8.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og8.NextGruppe8;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP8;
                        }
                    } else if (og9 != null && og9.NextGruppe9 != null) {
                        if(tgs.Item == objRef.ID && og9.NextGruppe9.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og9.NextGruppe9;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP9;
                        }
                    } else if (og10 != null && og10.NextGruppe10 != null) {
                        if(tgs.Item == objRef.ID && og10.NextGruppe10.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og10.NextGruppe10;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP10;
                        }
                    } else if (og11 != null && og11.NextGruppe11 != null) {
                        // objRef.ID is read again in this block's test, and its current value is
                        // compared. At most one such read happens per block, because only one
                        // branch is entered.
                        if(tgs.Item == objRef.ID && og11.NextGruppe11.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og11.NextGruppe11;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP11;
                        }
                    } else if (og12 != null && og12.NextGruppe12 != null) {
                        if(tgs.Item == objRef.ID && og12.NextGruppe12.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og12.NextGruppe12;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP12;
                        }
                    } else if (og13 != null && og13.NextGruppe13 != null) {
                        if(tgs.Item == objRef.ID && og13.NextGruppe13.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og13.NextGruppe13;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP13;
                        }
                    } else if (og14 != null && og14.NextGruppe14 != null) {
                        if(tgs.Item == objRef.ID && og14.NextGruppe14.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og14.NextGruppe14;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP14;
                        }
                    } else if (og15 != null && og15.NextGruppe15 != null) {
                        if(tgs.Item == objRef.ID && og15.NextGruppe15.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og15.NextGruppe15;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP15;
                        }
                    } else if (og16 != null && og16.NextGruppe16 != null) {
                        if(tgs.Item == objRef.ID && og16.NextGruppe16.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og16.NextGruppe16;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP16;
                        }
                    } else if (og17 != null && og17.NextGruppe17 != null) {
                        if(tgs.Item == objRef.ID && og17.NextGruppe17.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og17.NextGruppe17;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP17;
                        }
                    } else if (og18 != null && og18.NextGruppe18 != null) {
                        if(tgs.Item == objRef.ID && og18.NextGruppe18.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og18.NextGruppe18;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP18;
                        }
                    } else if (og19 != null && og19.NextGruppe19 != null) {
                        if(tgs.Item == objRef.ID && og19.NextGruppe19.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og19.NextGruppe19;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP19;
                        }
                    } else if (og20 != null && og20.NextGruppe20 != null) {
                        if(tgs.Item == objRef.ID && og20.NextGruppe20.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og20.NextGruppe20;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP20;
                        }
                    } else if (og21 != null && og21.NextGruppe21 != null) {
                        if(tgs.Item == objRef.ID && og21.NextGruppe21.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og21.NextGruppe21;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP21;
                        }
                    } else if (og22 != null && og22.NextGruppe22 != null) {
                        // Setting thisFound in block two keeps blocks three and four from running
                        // after a slot 2 match.
                        if(tgs.Item == objRef.ID && og22.NextGruppe22.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og22.NextGruppe22;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP22;
                        }
                    } else if (og23 != null && og23.NextGruppe23 != null) {
                        if(tgs.Item == objRef.ID && og23.NextGruppe23.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og23.NextGruppe23;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP23;
                        }
                    } else if (og24 != null && og24.NextGruppe24 != null) {
                        if(tgs.Item == objRef.ID && og24.NextGruppe24.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og24.NextGruppe24;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP24;
                        }
                    } else if (og25 != null && og25.NextGruppe25 != null) {
                        if(tgs.Item == objRef.ID && og25.NextGruppe25.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og25.NextGruppe25;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP25;
                        }
                    } else if (og26 != null && og26.NextGruppe26 != null) {
                        if(tgs.Item == objRef.ID && og26.NextGruppe26.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og26.NextGruppe26;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP26;
                        }
                    } else if (og27 != null && og27.NextGruppe27 != null) {
                        if(tgs.Item == objRef.ID && og27.NextGruppe27.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og27.NextGruppe27;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP27;
                        }
                    } else if (og28 != null && og28.NextGruppe28 != null) {
                        if(tgs.Item == objRef.ID && og28.NextGruppe28.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og28.NextGruppe28;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP28;
                        }
                    } else if (og29 != null && og29.NextGruppe29 != null) {
                        if(tgs.Item == objRef.ID && og29.NextGruppe29.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og29.NextGruppe29;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP29;
                        }
                    } else if (og30 != null && og30.NextGruppe30 != null) {
                        // On a match here, congrp comes from connobj's slot 2 and objGrp from
                        // objRef's slot 30. The two returned groups belong to different objects
                        // and sit at different slot numbers.
                        if(tgs.Item == objRef.ID && og30.NextGruppe30.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og30.NextGruppe30;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP30;
                        }
                    } else if (og31 != null && og31.NextGruppe31 != null) {
                        if(tgs.Item == objRef.ID && og31.NextGruppe31.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og31.NextGruppe31;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP31;
                        }
                    } else if (og32 != null && og32.NextGruppe32 != null) {
                        if(tgs.Item == objRef.ID && og32.NextGruppe32.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og32.NextGruppe32;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP32;
                        }
                    } else if (og33 != null && og33.NextGruppe33 != null) {
                        if(tgs.Item == objRef.ID && og33.NextGruppe33.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og33.NextGruppe33;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP33;
                        }
                    } else if (og34 != null && og34.NextGruppe34 != null) {
                        if(tgs.Item == objRef.ID && og34.NextGruppe34.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og34.NextGruppe34;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP34;
                        }
                    } else if (og35 != null && og35.NextGruppe35 != null) {
                        if(tgs.Item == objRef.ID && og35.NextGruppe35.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og35.NextGruppe35;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP35;
                        }
                    } else if (og36 != null && og36.NextGruppe36 != null) {
                        if(tgs.Item == objRef.ID && og36.NextGruppe36.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og36.NextGruppe36;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP36;
                        }
                    } else if (og37 != null && og37.NextGruppe37 != null) {
                        if(tgs.Item == objRef.ID && og37.NextGruppe37.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og37.NextGruppe37;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP37;
                        }
                    } else if (og38 != null && og38.NextGruppe38 != null) {
                        if(tgs.Item == objRef.ID && og38.NextGruppe38.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og38.NextGruppe38;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP38;
                        }
                    } else if (og39 != null && og39.NextGruppe39 != null) {
                        if(tgs.Item == objRef.ID && og39.NextGruppe39.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og39.NextGruppe39;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP39;
                        }
                    } else if (og40 != null && og40.NextGruppe40 != null) {
                        if(tgs.Item == objRef.ID && og40.NextGruppe40.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og40.NextGruppe40;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP40;
                        }
                    } else if (og41 != null && og41.NextGruppe41 != null) {
                        if(tgs.Item == objRef.ID && og41.NextGruppe41.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og41.NextGruppe41;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP41;
                        }
                    } else if (og42 != null && og42.NextGruppe42 != null) {
                        if(tgs.Item == objRef.ID && og42.NextGruppe42.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og42.NextGruppe42;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP42;
                        }
                    } else if (og43 != null && og43.NextGruppe43 != null) {
                        if(tgs.Item == objRef.ID && og43.NextGruppe43.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og43.NextGruppe43;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP43;
                        }
                    } else if (og44 != null && og44.NextGruppe44 != null) {
                        if(tgs.Item == objRef.ID && og44.NextGruppe44.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og44.NextGruppe44;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP44;
                        }
                    } else if (og45 != null && og45.NextGruppe45 != null) {
                        if(tgs.Item == objRef.ID && og45.NextGruppe45.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og45.NextGruppe45;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP45;
                        }
                    } else if (og46 != null && og46.NextGruppe46 != null) {
                        if(tgs.Item == objRef.ID && og46.NextGruppe46.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og46.NextGruppe46;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP46;
                        }
                    } else if (og47 != null && og47.NextGruppe47 != null) {
                        if(tgs.Item == objRef.ID && og47.NextGruppe47.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og47.NextGruppe47;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP47;
                        }
                    } else if (og48 != null && og48.NextGruppe48 != null) {
                        // If this branch does not match either, block three follows with the
                        // outputs still at their defaults, since a failed inner test writes
                        // nothing.
                        if(tgs.Item == objRef.ID && og48.NextGruppe48.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og48.NextGruppe48;
                            concp = ConnectionPoint.CP2;
                            objCp = ConnectionPoint.CP48;
                        }
                    }
                }
            }
            // Block three is reached only after slots 1 and 2 of connobj are each empty or name
            // something other than objRef.
            if (!thisFound)
            {
                // tgs now holds connobj's slot 3. Any match in this block therefore reports concp
                // CP3, while objCp still follows the og branch taken.
                tgs = cg3s;
                if (tgs != null)
                {
                    // Worked case: connobj's slots 1 and 2 are empty, slot 3 names objRef, and
                    // objRef's slot 1 names connobj. Blocks one and two skip on a null tgs, and
                    // this branch matches with CP3/CP1.
                    if(og1 != null && og1.NextGruppe1 != null)
                    {
                        if (tgs.Item == objRef.ID && og1.NextGruppe1.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og1.NextGruppe1;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP1;
                        }
                    } else if (og2 != null && og2.NextGruppe2 != null) {
                        if(tgs.Item == objRef.ID && og2.NextGruppe2.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og2.NextGruppe2;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP2;
                        }
                    } else if (og3 != null && og3.NextGruppe3 != null) {
                        if(tgs.Item == objRef.ID && og3.NextGruppe3.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og3.NextGruppe3;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP3;
                        }
                    } else if (og4 != null && og4.NextGruppe4 != null) {
                        if(tgs.Item == objRef.ID && og4.NextGruppe4.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og4.NextGruppe4;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP4;
                        }
                    } else if (og5 != null && og5.NextGruppe5 != null) {
                        if(tgs.Item == objRef.ID && og5.NextGruppe5.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og5.NextGruppe5;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP5;
                        }
                    } else if (og6 != null && og6.NextGruppe6 != null) {
                        if(tgs.Item == objRef.ID && og6.NextGruppe6.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og6.NextGruppe6;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP6;
                        }
                    } else if (og7 != null && og7.NextGruppe7 != null) {
                        if(tgs.Item == objRef.ID && og7.NextGruppe7.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og7.NextGruppe7;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP7;
                        }
                    } else if (og8 != null && og8.NextGruppe8 != null) {
                        if(tgs.Item == objRef.ID && og8.NextGruppe8.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og8.NextGruppe8;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP8;
                        }
                    } else if (og9 != null && og9.NextGruppe9 != null) {
                        // objRef slot priority in block three is the same as in block one, because
                        // the og variables were fixed by the filter. The block number changes only
                        // concp.
                        if(tgs.Item == objRef.ID && og9.NextGruppe9.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og9.NextGruppe9;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP9;
                        }
                    } else if (og10 != null && og10.NextGruppe10 != null) {
                        if(tgs.Item == objRef.ID && og10.NextGruppe10.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og10.NextGruppe10;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP10;
                        }
                    } else if (og11 != null && og11.NextGruppe11 != null) {
                        if(tgs.Item == objRef.ID && og11.NextGruppe11.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og11.NextGruppe11;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP11;
                        }
                    } else if (og12 != null && og12.NextGruppe12 != null) {
                        if(tgs.Item == objRef.ID && og12.NextGruppe12.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og12.NextGruppe12;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP12;
                        }
                    } else if (og13 != null && og13.NextGruppe13 != null) {
                        if(tgs.Item == objRef.ID && og13.NextGruppe13.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og13.NextGruppe13;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP13;
                        }
                    } else if (og14 != null && og14.NextGruppe14 != null) {
                        if(tgs.Item == objRef.ID && og14.NextGruppe14.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og14.NextGruppe14;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP14;
                        }
                    } else if (og15 != null && og15.NextGruppe15 != null) {
                        if(tgs.Item == objRef.ID && og15.NextGruppe15.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og15.NextGruppe15;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP15;
                        }
                    } else if (og16 != null && og16.NextGruppe16 != null) {
                        if(tgs.Item == objRef.ID && og16.NextGruppe16.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og16.NextGruppe16;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP16;
                        }
                    } else if (og17 != null && og17.NextGruppe17 != null) {
                        if(tgs.Item == objRef.ID && og17.NextGruppe17.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og17.NextGruppe17;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP17;
                        }
                    } else if (og18 != null && og18.NextGruppe18 != null) {
                        if(tgs.Item == objRef.ID && og18.NextGruppe18.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og18.NextGruppe18;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP18;
                        }
                    } else if (og19 != null && og19.NextGruppe19 != null) {
                        if(tgs.Item == objRef.ID && og19.NextGruppe19.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og19.NextGruppe19;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP19;
                        }
                    } else if (og20 != null && og20.NextGruppe20 != null) {
                        if(tgs.Item == objRef.ID && og20.NextGruppe20.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og20.NextGruppe20;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP20;
                        }
                    } else if (og21 != null && og21.NextGruppe21 != null) {
                        if(tgs.Item == objRef.ID && og21.NextGruppe21.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og21.NextGruppe21;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP21;
                        }
                    } else if (og22 != null && og22.NextGruppe22 != null) {
                        if(tgs.Item == objRef.ID && og22.NextGruppe22.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og22.NextGruppe22;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP22;
                        }
                    } else if (og23 != null && og23.NextGruppe23 != null) {
                        // Worked case: objRef's slot 23 names connobj and slots 1 to 22 do not,
                        // while connobj's slots 1 and 2 name other objects and slot 3 names
                        // objRef. Blocks one and two both enter their og23 branch and fail on
                        // tgs.Item; block three enters it and succeeds with CP3/CP23.
                        if(tgs.Item == objRef.ID && og23.NextGruppe23.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og23.NextGruppe23;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP23;
                        }
                    } else if (og24 != null && og24.NextGruppe24 != null) {
                        if(tgs.Item == objRef.ID && og24.NextGruppe24.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og24.NextGruppe24;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP24;
                        }
                    } else if (og25 != null && og25.NextGruppe25 != null) {
                        if(tgs.Item == objRef.ID && og25.NextGruppe25.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og25.NextGruppe25;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP25;
                        }
                    } else if (og26 != null && og26.NextGruppe26 != null) {
                        if(tgs.Item == objRef.ID && og26.NextGruppe26.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og26.NextGruppe26;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP26;
                        }
                    } else if (og27 != null && og27.NextGruppe27 != null) {
                        if(tgs.Item == objRef.ID && og27.NextGruppe27.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og27.NextGruppe27;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP27;
                        }
                    } else if (og28 != null && og28.NextGruppe28 != null) {
                        if(tgs.Item == objRef.ID && og28.NextGruppe28.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og28.NextGruppe28;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP28;
                        }
                    } else if (og29 != null && og29.NextGruppe29 != null) {
                        if(tgs.Item == objRef.ID && og29.NextGruppe29.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og29.NextGruppe29;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP29;
                        }
                    } else if (og30 != null && og30.NextGruppe30 != null) {
                        if(tgs.Item == objRef.ID && og30.NextGruppe30.Item == connobj.ID) { 
                            // A match recorded here stops block four from running. Otherwise slot
                            // 4 could replace congrp and concp whenever it also names objRef.
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og30.NextGruppe30;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP30;
                        }
                    } else if (og31 != null && og31.NextGruppe31 != null) {
                        if(tgs.Item == objRef.ID && og31.NextGruppe31.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og31.NextGruppe31;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP31;
                        }
                    } else if (og32 != null && og32.NextGruppe32 != null) {
                        if(tgs.Item == objRef.ID && og32.NextGruppe32.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og32.NextGruppe32;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP32;
                        }
                    } else if (og33 != null && og33.NextGruppe33 != null) {
                        if(tgs.Item == objRef.ID && og33.NextGruppe33.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og33.NextGruppe33;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP33;
                        }
                    } else if (og34 != null && og34.NextGruppe34 != null) {
                        if(tgs.Item == objRef.ID && og34.NextGruppe34.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og34.NextGruppe34;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP34;
                        }
                    } else if (og35 != null && og35.NextGruppe35 != null) {
                        if(tgs.Item == objRef.ID && og35.NextGruppe35.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og35.NextGruppe35;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP35;
                        }
                    } else if (og36 != null && og36.NextGruppe36 != null) {
                        if(tgs.Item == objRef.ID && og36.NextGruppe36.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og36.NextGruppe36;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP36;
                        }
                    } else if (og37 != null && og37.NextGruppe37 != null) {
                        if(tgs.Item == objRef.ID && og37.NextGruppe37.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og37.NextGruppe37;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP37;
                        }
                    } else if (og38 != null && og38.NextGruppe38 != null) {
                        if(tgs.Item == objRef.ID && og38.NextGruppe38.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og38.NextGruppe38;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP38;
                        }
                    } else if (og39 != null && og39.NextGruppe39 != null) {
                        if(tgs.Item == objRef.ID && og39.NextGruppe39.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og39.NextGruppe39;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP39;
                        }
                    } else if (og40 != null && og40.NextGruppe40 != null) {
                        if(tgs.Item == objRef.ID && og40.NextGruppe40.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og40.NextGruppe40;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP40;
                        }
                    } else if (og41 != null && og41.NextGruppe41 != null) {
                        if(tgs.Item == objRef.ID && og41.NextGruppe41.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og41.NextGruppe41;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP41;
                        }
                    } else if (og42 != null && og42.NextGruppe42 != null) {
                        if(tgs.Item == objRef.ID && og42.NextGruppe42.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og42.NextGruppe42;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP42;
                        }
                    } else if (og43 != null && og43.NextGruppe43 != null) {
                        if(tgs.Item == objRef.ID && og43.NextGruppe43.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og43.NextGruppe43;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP43;
                        }
                    } else if (og44 != null && og44.NextGruppe44 != null) {
                        if(tgs.Item == objRef.ID && og44.NextGruppe44.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og44.NextGruppe44;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP44;
                        }
                    } else if (og45 != null && og45.NextGruppe45 != null) {
                        if(tgs.Item == objRef.ID && og45.NextGruppe45.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og45.NextGruppe45;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP45;
                        }
                    } else if (og46 != null && og46.NextGruppe46 != null) {
                        if(tgs.Item == objRef.ID && og46.NextGruppe46.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og46.NextGruppe46;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP46;
                        }
                    } else if (og47 != null && og47.NextGruppe47 != null) {
                        if(tgs.Item == objRef.ID && og47.NextGruppe47.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og47.NextGruppe47;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP47;
                        }
                    } else if (og48 != null && og48.NextGruppe48 != null) {
                        // If this last branch of block three fails, only connobj's slot 4 remains
                        // to be tried.
                        if(tgs.Item == objRef.ID && og48.NextGruppe48.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og48.NextGruppe48;
                            concp = ConnectionPoint.CP3;
                            objCp = ConnectionPoint.CP48;
                        }
                    }
                }
            }
            // Final block. If it also fails, the method returns the defaults set at the top.
            if (!thisFound)
            {
                // Worked case: connobj's slots 1 to 3 are empty, slot 4 names objRef, and objRef's
                // slot 12 names connobj. Blocks one to three skip on a null tgs, and this block
                // enters the og12 branch, giving concp CP4 and objCp CP12.
                tgs = cg4s;
                if (tgs != null)
                {
                    // In this block a failing inner test ends the search. The outputs at that
                    // point are still the defaults, because no earlier block matched.
                    if(og1 != null && og1.NextGruppe1 != null)
                    {
                        // The outputs are written as one set here as in the earlier blocks, so
                        // congrp from slot 4 is never returned paired with objGrp from a different
                        // attempt.
                        if (tgs.Item == objRef.ID && og1.NextGruppe1.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og1.NextGruppe1;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP1;
                        }
                    } else if (og2 != null && og2.NextGruppe2 != null) {
                        if(tgs.Item == objRef.ID && og2.NextGruppe2.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og2.NextGruppe2;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP2;
                        }
                    } else if (og3 != null && og3.NextGruppe3 != null) {
                        if(tgs.Item == objRef.ID && og3.NextGruppe3.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og3.NextGruppe3;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP3;
                        }
                    } else if (og4 != null && og4.NextGruppe4 != null) {
                        if(tgs.Item == objRef.ID && og4.NextGruppe4.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og4.NextGruppe4;
                            concp = ConnectionPoint.CP4;
                            // Both objects linking through their fourth slots give CP4/CP4. This
                            // is the highest pairing with equal slot numbers, since connobj is not
                            // probed above slot 4.
                            objCp = ConnectionPoint.CP4;
                        }
                    } else if (og5 != null && og5.NextGruppe5 != null) {
                        if(tgs.Item == objRef.ID && og5.NextGruppe5.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og5.NextGruppe5;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP5;
                        }
                    } else if (og6 != null && og6.NextGruppe6 != null) {
                        if(tgs.Item == objRef.ID && og6.NextGruppe6.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og6.NextGruppe6;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP6;
                        }
                    } else if (og7 != null && og7.NextGruppe7 != null) {
                        if(tgs.Item == objRef.ID && og7.NextGruppe7.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og7.NextGruppe7;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP7;
                        }
                    } else if (og8 != null && og8.NextGruppe8 != null) {
                        if(tgs.Item == objRef.ID && og8.NextGruppe8.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og8.NextGruppe8;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP8;
                        }
                    } else if (og9 != null && og9.NextGruppe9 != null) {
                        if(tgs.Item == objRef.ID && og9.NextGruppe9.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og9.NextGruppe9;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP9;
                        }
                    } else if (og10 != null && og10.NextGruppe10 != null) {
                        if(tgs.Item == objRef.ID && og10.NextGruppe10.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og10.NextGruppe10;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP10;
                        }
                    } else if (og11 != null && og11.NextGruppe11 != null) {
                        if(tgs.Item == objRef.ID && og11.NextGruppe11.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og11.NextGruppe11;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP11;
                        }
                    } else if (og12 != null && og12.NextGruppe12 != null) {
                        if(tgs.Item == objRef.ID && og12.NextGruppe12.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og12.NextGruppe12;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP12;
                        }
                    } else if (og13 != null && og13.NextGruppe13 != null) {
                        if(tgs.Item == objRef.ID && og13.NextGruppe13.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og13.NextGruppe13;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP13;
                        }
                    } else if (og14 != null && og14.NextGruppe14 != null) {
                        if(tgs.Item == objRef.ID && og14.NextGruppe14.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og14.NextGruppe14;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP14;
                        }
                    } else if (og15 != null && og15.NextGruppe15 != null) {
                        if(tgs.Item == objRef.ID && og15.NextGruppe15.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og15.NextGruppe15;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP15;
                        }
                    } else if (og16 != null && og16.NextGruppe16 != null) {
                        if(tgs.Item == objRef.ID && og16.NextGruppe16.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og16.NextGruppe16;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP16;
                        }
                    } else if (og17 != null && og17.NextGruppe17 != null) {
                        if(tgs.Item == objRef.ID && og17.NextGruppe17.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og17.NextGruppe17;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP17;
                        }
                    } else if (og18 != null && og18.NextGruppe18 != null) {
                        if(tgs.Item == objRef.ID && og18.NextGruppe18.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og18.NextGruppe18;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP18;
                        }
                    } else if (og19 != null && og19.NextGruppe19 != null) {
                        if(tgs.Item == objRef.ID && og19.NextGruppe19.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og19.NextGruppe19;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP19;
                        }
                    } else if (og20 != null && og20.NextGruppe20 != null) {
                        if(tgs.Item == objRef.ID && og20.NextGruppe20.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og20.NextGruppe20;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP20;
                        }
                    } else if (og21 != null && og21.NextGruppe21 != null) {
                        if(tgs.Item == objRef.ID && og21.NextGruppe21.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og21.NextGruppe21;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP21;
                        }
                    } else if (og22 != null && og22.NextGruppe22 != null) {
                        if(tgs.Item == objRef.ID && og22.NextGruppe22.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og22.NextGruppe22;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP22;
                        }
                    } else if (og23 != null && og23.NextGruppe23 != null) {
                        if(tgs.Item == objRef.ID && og23.NextGruppe23.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og23.NextGruppe23;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP23;
                        }
                    } else if (og24 != null && og24.NextGruppe24 != null) {
                        if(tgs.Item == objRef.ID && og24.NextGruppe24.Item == connobj.ID) {
                            congrp = tgs;
                            objGrp = og24.NextGruppe24;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP24;
                        }
                    } else if (og25 != null && og25.NextGruppe25 != null) {
                        if(tgs.Item == objRef.ID && og25.NextGruppe25.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og25.NextGruppe25;
                            // concp is CP4 for every branch of this block, because tgs is
                            // connobj's fourth slot throughout.
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP25;
                        }
                    } else if (og26 != null && og26.NextGruppe26 != null) {
                        if(tgs.Item == objRef.ID && og26.NextGruppe26.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og26.NextGruppe26;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP26;
                        }
                    } else if (og27 != null && og27.NextGruppe27 != null) {
                        if(tgs.Item == objRef.ID && og27.NextGruppe27.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og27.NextGruppe27;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP27;
                        }
                    } else if (og28 != null && og28.NextGruppe28 != null) {
                        if(tgs.Item == objRef.ID && og28.NextGruppe28.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og28.NextGruppe28;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP28;
                        }
                    } else if (og29 != null && og29.NextGruppe29 != null) {
                        if(tgs.Item == objRef.ID && og29.NextGruppe29.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og29.NextGruppe29;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP29;
                        }
                    } else if (og30 != null && og30.NextGruppe30 != null) {
                        if(tgs.Item == objRef.ID && og30.NextGruppe30.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og30.NextGruppe30;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP30;
                        }
                    } else if (og31 != null && og31.NextGruppe31 != null) {
                        if(tgs.Item == objRef.ID && og31.NextGruppe31.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og31.NextGruppe31;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP31;
                        }
                    } else if (og32 != null && og32.NextGruppe32 != null) {
                        if(tgs.Item == objRef.ID && og32.NextGruppe32.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og32.NextGruppe32;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP32;
                        }
                    } else if (og33 != null && og33.NextGruppe33 != null) {
                        if(tgs.Item == objRef.ID && og33.NextGruppe33.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og33.NextGruppe33;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP33;
                        }
                    } else if (og34 != null && og34.NextGruppe34 != null) {
                        if(tgs.Item == objRef.ID && og34.NextGruppe34.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og34.NextGruppe34;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP34;
                        }
                    } else if (og35 != null && og35.NextGruppe35 != null) {
                        if(tgs.Item == objRef.ID && og35.NextGruppe35.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og35.NextGruppe35;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP35;
                        }
                    } else if (og36 != null && og36.NextGruppe36 != null) {
                        if(tgs.Item == objRef.ID && og36.NextGruppe36.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og36.NextGruppe36;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP36;
                        }
                    } else if (og37 != null && og37.NextGruppe37 != null) {
                        if(tgs.Item == objRef.ID && og37.NextGruppe37.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og37.NextGruppe37;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP37;
                        }
                    } else if (og38 != null && og38.NextGruppe38 != null) {
                        if(tgs.Item == objRef.ID && og38.NextGruppe38.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og38.NextGruppe38;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP38;
                        }
                    } else if (og39 != null && og39.NextGruppe39 != null) {
                        // Deep late match, worked: with connobj's slots 1 to 3 empty and objRef's
                        // only back-link in slot 39, the call passes three null-tgs checks and
                        // then 38 null og checks in this chain before entering this branch.
                        if(tgs.Item == objRef.ID && og39.NextGruppe39.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og39.NextGruppe39;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP39;
                        }
                    } else if (og40 != null && og40.NextGruppe40 != null) {
                        if(tgs.Item == objRef.ID && og40.NextGruppe40.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og40.NextGruppe40;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP40;
                        }
                    } else if (og41 != null && og41.NextGruppe41 != null) {
                        if(tgs.Item == objRef.ID && og41.NextGruppe41.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og41.NextGruppe41;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP41;
                        }
                    } else if (og42 != null && og42.NextGruppe42 != null) {
                        if(tgs.Item == objRef.ID && og42.NextGruppe42.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og42.NextGruppe42;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP42;
                        }
                    } else if (og43 != null && og43.NextGruppe43 != null) {
                        if(tgs.Item == objRef.ID && og43.NextGruppe43.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og43.NextGruppe43;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP43;
                        }
                    } else if (og44 != null && og44.NextGruppe44 != null) {
                        if(tgs.Item == objRef.ID && og44.NextGruppe44.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og44.NextGruppe44;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP44;
                        }
                    } else if (og45 != null && og45.NextGruppe45 != null) {
                        if(tgs.Item == objRef.ID && og45.NextGruppe45.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og45.NextGruppe45;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP45;
                        }
                    } else if (og46 != null && og46.NextGruppe46 != null) {
                        if(tgs.Item == objRef.ID && og46.NextGruppe46.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og46.NextGruppe46;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP46;
                        }
                    } else if (og47 != null && og47.NextGruppe47 != null) {
                        if(tgs.Item == objRef.ID && og47.NextGruppe47.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og47.NextGruppe47;
                            concp = ConnectionPoint.CP4;
                            objCp = ConnectionPoint.CP47;
                        }
                    } else if (og48 != null && og48.NextGruppe48 != null) {
                        // The og48 branch of the last block is the final path that can produce a
                        // match. Passing over it leaves every output at its starting value.
                        if(tgs.Item == objRef.ID && og48.NextGruppe48.Item == connobj.ID) { 
                            thisFound = true;
                            congrp = tgs;
                            objGrp = og48.NextGruppe48;
                            concp = ConnectionPoint.CP4;
                            // CP4 paired with CP48 is the highest combination this method can
                            // report: the last connobj slot probed against the last objRef slot
                            // filtered.
                            objCp = ConnectionPoint.CP48;
                        }
                    }
                }
            }
        }
    }
}
