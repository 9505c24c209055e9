/*
 * Works out the settings a switch group must take when a route step passes through it, from the
 * group's type and the two ends the step enters and leaves by. The single method reads a
 * PendigSearch, sends it down one branch per group type, and writes the answer into class fields
 * instead of returning it. Every handled type sets a position. The two crossing types also set a
 * drive, plus a second position and drive for the exit half. Nothing is reset between calls, so
 * those fields carry over from step to step. A caller should read them right after each call, and
 * only for types and end pairs that a branch matches.
 */
using System;
using System.Windows.Forms;
using ESTWSpurplanEditor;
using FahrstrWizardLibrary.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
    public partial class FahrwegsuchePage7 : InteriorFahrstrWizardPage
    {
        /// <summary>
        /// Works out the switch position, and for crossing switches the drive direction, that the
        /// group in ps must take for the route to pass from its entry end (CpInput) to its exit end
        /// (CpOutput). The results go into m_currentWeichenstellung and m_antrieb, and for a
        /// Kreuzungsweiche or Kreuzung also into m_currentWeichenstellung2 and m_antrieb2. None of these fields is reset at
        /// the start. Whenever a group type or end combination matches no case below, the caller
        /// sees whatever an earlier call left there, so read the fields only for step types that
        /// are handled here.
        /// </summary>
        private void ChangeWeichenstellung(PendigSearch ps)
        {
            // The is-test guards the cast below. If UniqueId holds any other kind of object, or
            // null, the test is false, the whole body is skipped and no field changes.
            if (ps.UniqueId is ESTWRootWeichengruppe)
            {
                // The cast cannot fail, because the test above has just matched. It gives the same
                // object typed so that Type and Einbaurichtung can be read.
                var wg = (ESTWRootWeichengruppe)ps.UniqueId;
                // The group types form one else-if chain on the same value, so exactly one branch
                // runs. A type other than Weiche, Kreuzungsweiche, Kreuzung, Dreiwegeweiche,
                // Gleissperre, Drehscheibe or Schiebebuehne falls through and sets nothing.
                if (wg.Type == ESTWRootWeichengruppeType.Weiche)
                {
                    // Each pair is tested in both orders, so the direction of travel does not
                    // change the result. Any pair that does not join CP1 with CP2 or CP3, for
                    // example CP2 to CP3, matches neither test and leaves the position unchanged.
                    // This branch never writes a drive.
                    if (ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP2 ||
                        ps.CpInput == ConnectionPoint.CP2 && ps.CpOutput == ConnectionPoint.CP1)
                    {
                        // Item3rechtsoben and Item3rechtsunten use the opposite mapping from every other Einbaurichtung:
                        // through the straight pair they give Linkslage, the others Rechtslage. The check
                        // compares against the Prellbockgruppe enum because Einbaurichtung is
                        // typed that way; the same two values are tested again at 31, so change
                        // both together.
                        if (wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben || wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Linkslage;
                        else m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Rechtslage;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP3 ||
                        ps.CpInput == ConnectionPoint.CP3 && ps.CpOutput == ConnectionPoint.CP1)
                    {
                        // Mirror of the case above. With the same installation direction, the
                        // route to CP3 gets the other position, so for Item3rechtsoben
                        // and Item3rechtsunten the result is Rechtslage and otherwise Linkslage.
                        if (wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben || wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Rechtslage;
                        else m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Linkslage;
                    }
                }
                else if (wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                {
                    // A Kreuzungsweiche is handled as two halves. The entry end alone fixes the first position
                    // and drive, and the exit end alone fixes the second, so the two ends are
                    // never checked against each other. KreuzungCD_B_Stellung1 and KreuzungCD_B_Stellung4 always come
                    // with the KreuzungCD_B drive, and KreuzungAB_A_Stellung2 and KreuzungAB_A_Stellung3 always with
                    // KreuzungAB_A. Keep each position and its drive together when editing.
                    if (ps.CpInput == ConnectionPoint.CP1)
                    {
                        // Trace for a step from CP1 to CP3: this sets Stellung1 on the
                        // KreuzungCD_B drive. The exit chain below then puts Stellung3 on the
                        // KreuzungAB_A drive into the second fields. So one step can name two
                        // different drives.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1;
                        // m_antrieb is written only in the two crossing branches. For every other
                        // group type it keeps the value from the last crossing step.
                        m_antrieb = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP4)
                    {
                        // CP4 shares the KreuzungCD_B drive with CP1 but gives Stellung4, so these
                        // two ends are told apart by position, not by drive.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4;
                        // Same drive as the CP1 entry. CP1 and CP4 are the only entry ends on
                        // KreuzungCD_B.
                        m_antrieb = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP2)
                    {
                        // CP2 moves to the KreuzungAB_A side. Its position is Stellung2, numbered
                        // after the end, just as CP1 and CP4 give Stellung1 and Stellung4.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2;
                        // This drive serves the CP2 and CP3 ends and differs from the one used for
                        // CP1 and CP4.
                        m_antrieb = Weichenantriebtyp.KreuzungAB_A;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP3)
                    {
                        // This is the last of the four entry ends. An entry end outside CP1 to CP4
                        // matches no test, and both m_currentWeichenstellung and m_antrieb keep
                        // their earlier values.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3;
                        // Pairs with Stellung3 in the same way KreuzungAB_A pairs with Stellung2
                        // above.
                        m_antrieb = Weichenantriebtyp.KreuzungAB_A;
                    }
                    // A new if starts here instead of continuing the else-if chain, so the exit
                    // end is always looked up, even when no entry end matched. It uses the same
                    // end-to-position table as the entry, but writes into the second fields.
                    if (ps.CpOutput == ConnectionPoint.CP1)
                    {
                        // Exit at CP1 gives the same Stellung1 that entry at CP1 gives. Trace for
                        // a step from CP4 to CP1: both drive fields become KreuzungCD_B, with
                        // Stellung4 first and Stellung1 second.
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1;
                        // The second drive field is written only here and in the matching Kreuzung
                        // block.
                        m_antrieb2 = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP4)
                    {
                        // Exit at CP4 mirrors entry at CP4: Stellung4 on the KreuzungCD_B drive.
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4;
                        // Same second drive as the CP1 exit.
                        m_antrieb2 = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP2)
                    {
                        // Exit at CP2 gives Stellung2. For a step from CP3 to CP2, both halves use
                        // KreuzungAB_A, first with Stellung3 and then with Stellung2.
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2;
                        // Second drive for exit ends CP2 and CP3.
                        m_antrieb2 = Weichenantriebtyp.KreuzungAB_A;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP3)
                    {
                        // Exit at CP3 gives Stellung3. With an exit end outside CP1 to CP4, the
                        // second fields keep an earlier call's values while the first fields may
                        // already hold this call's values.
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3;
                        // Same second drive as the CP2 exit.
                        m_antrieb2 = Weichenantriebtyp.KreuzungAB_A;
                    }
                }
                else if (wg.Type == ESTWRootWeichengruppeType.Kreuzung)
                {
                    // The Kreuzung mapping matches the Kreuzungsweiche one above exactly, for both halves and their
                    // drives. A change to one of these two blocks needs the same change in the
                    // other, or the two types will start to disagree.
                    if (ps.CpInput == ConnectionPoint.CP1)
                    {
                        // Trace for a Kreuzung step from CP1 to CP2: this sets Stellung1 on
                        // KreuzungCD_B. The exit chain below then sets Stellung2 on KreuzungAB_A,
                        // so the two drive fields end up different.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1;
                        // m_antrieb keeps this drive until the next crossing step overwrites it.
                        // The other group types never reset it.
                        m_antrieb = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP4)
                    {
                        // Entry at CP4 on a Kreuzung gives Stellung4 on the KreuzungCD_B drive.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4;
                        // CP1 and CP4 are the only entry ends that use this drive.
                        m_antrieb = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP2)
                    {
                        // Entry at CP2 gives Stellung2. A step from CP2 to CP4 therefore names
                        // KreuzungAB_A first and KreuzungCD_B second.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2;
                        // CP2 and CP3 are the only entry ends that use this drive.
                        m_antrieb = Weichenantriebtyp.KreuzungAB_A;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP3)
                    {
                        // Entry at CP3 gives Stellung3. Any other entry end leaves the first
                        // position and drive as they were before the call.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3;
                        // Drive for the CP3 entry, the same as for CP2.
                        m_antrieb = Weichenantriebtyp.KreuzungAB_A;
                    }
                    // This is the second Kreuzung half. It follows the same rule as the Kreuzungsweiche exit end at
                    // 58.
                    if (ps.CpOutput == ConnectionPoint.CP1)
                    {
                        // This chain runs even when no entry end matched, because it is a separate
                        // if. Exit at CP1 puts Stellung1 into the second position field.
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1;
                        // Second drive for exit ends CP1 and CP4.
                        m_antrieb2 = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP4)
                    {
                        // Exit at CP4 gives Stellung4. For a step from CP1 to CP4, both halves
                        // name KreuzungCD_B, with Stellung1 first and Stellung4 second.
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4;
                        // Same second drive as the CP1 exit.
                        m_antrieb2 = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP2)
                    {
                        // Exit at CP2 gives Stellung2 on the KreuzungAB_A drive.
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2;
                        // Second drive for exit ends CP2 and CP3.
                        m_antrieb2 = Weichenantriebtyp.KreuzungAB_A;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP3)
                    {
                        // Exit at CP3 gives Stellung3. An exit end outside CP1 to CP4 leaves the
                        // second position and drive as an earlier call left them.
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3;
                        // Same second drive as the CP2 exit.
                        m_antrieb2 = Weichenantriebtyp.KreuzungAB_A;
                    }
                }
                else if (wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                {

                    // A three-way switch is decided by the unordered pair of ends, always with
                    // CP1 on one side. Its three other ends select Mittellage,
                    // Linkslage and Rechtslage. Any pair that lacks CP1 matches nothing.
                    // This branch sets only the position and never touches m_antrieb.
                    if (ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP2 ||
                        ps.CpInput == ConnectionPoint.CP2 && ps.CpOutput == ConnectionPoint.CP1)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Mittellage;
                    else if (ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP4 ||
                        ps.CpInput == ConnectionPoint.CP4 && ps.CpOutput == ConnectionPoint.CP1)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Linkslage;
                    else if (ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP3 ||
                        ps.CpInput == ConnectionPoint.CP3 && ps.CpOutput == ConnectionPoint.CP1)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Rechtslage;
                }
                else if (wg.Type == ESTWRootWeichengruppeType.Gleissperre)
                {
                    // A Gleissperre always gets GS_abgelegt, whatever ends the route uses, and its drive
                    // fields are not written.
                    m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.GS_abgelegt;
                }
                else if (wg.Type == ESTWRootWeichengruppeType.Drehscheibe)
                {
                    // For a Drehscheibe, the entry end alone decides the position in
                    // every case except CPSchlitten1 and CPSchlitten2. In those two cases the
                    // exit end decides instead, further down. Each end maps to exactly one
                    // position, and the order of the tests does not matter because the ends are
                    // distinct enum values.
                    if (ps.CpInput == ConnectionPoint.CP1)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition1;
                    else if (ps.CpInput == ConnectionPoint.CP2)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition2;
                    else if (ps.CpInput == ConnectionPoint.CP3)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition3;
                    else if (ps.CpInput == ConnectionPoint.CP4)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition4;
                    else if (ps.CpInput == ConnectionPoint.CP5)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition5;
                    else if (ps.CpInput == ConnectionPoint.CP6)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition6;
                    else if (ps.CpInput == ConnectionPoint.CP7)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition7;
                    else if (ps.CpInput == ConnectionPoint.CP8)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition8;
                    else if (ps.CpInput == ConnectionPoint.CP9)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition9;
                    else if (ps.CpInput == ConnectionPoint.CP10)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition10;
                    else if (ps.CpInput == ConnectionPoint.CP11)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition11;
                    else if (ps.CpInput == ConnectionPoint.CP12)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition12;
                    else if (ps.CpInput == ConnectionPoint.CP13)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition13;
                    else if (ps.CpInput == ConnectionPoint.CP14)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition14;
                    else if (ps.CpInput == ConnectionPoint.CP15)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition15;
                    else if (ps.CpInput == ConnectionPoint.CP16)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition16;
                    else if (ps.CpInput == ConnectionPoint.CP17)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition17;
                    else if (ps.CpInput == ConnectionPoint.CP18)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition18;
                    else if (ps.CpInput == ConnectionPoint.CP19)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition19;
                    else if (ps.CpInput == ConnectionPoint.CP20)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition20;
                    else if (ps.CpInput == ConnectionPoint.CP21)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition21;
                    else if (ps.CpInput == ConnectionPoint.CP22)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition22;
                    else if (ps.CpInput == ConnectionPoint.CP23)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition23;
                    else if (ps.CpInput == ConnectionPoint.CP24)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition24;
                    else if (ps.CpInput == ConnectionPoint.CP25)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition25;
                    else if (ps.CpInput == ConnectionPoint.CP26)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition26;
                    else if (ps.CpInput == ConnectionPoint.CP27)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition27;
                    else if (ps.CpInput == ConnectionPoint.CP28)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition28;
                    else if (ps.CpInput == ConnectionPoint.CP29)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition29;
                    else if (ps.CpInput == ConnectionPoint.CP30)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition30;
                    else if (ps.CpInput == ConnectionPoint.CP31)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition31;
                    else if (ps.CpInput == ConnectionPoint.CP32)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition32;
                    else if (ps.CpInput == ConnectionPoint.CP33)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition33;
                    else if (ps.CpInput == ConnectionPoint.CP34)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition34;
                    else if (ps.CpInput == ConnectionPoint.CP35)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition35;
                    else if (ps.CpInput == ConnectionPoint.CP36)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition36;
                    else if (ps.CpInput == ConnectionPoint.CP37)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition37;
                    else if (ps.CpInput == ConnectionPoint.CP38)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition38;
                    else if (ps.CpInput == ConnectionPoint.CP39)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition39;
                    else if (ps.CpInput == ConnectionPoint.CP40)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition40;
                    else if (ps.CpInput == ConnectionPoint.CP41)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition41;
                    else if (ps.CpInput == ConnectionPoint.CP42)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition42;
                    else if (ps.CpInput == ConnectionPoint.CP43)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition43;
                    else if (ps.CpInput == ConnectionPoint.CP44)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition44;
                    else if (ps.CpInput == ConnectionPoint.CP45)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition45;
                    else if (ps.CpInput == ConnectionPoint.CP46)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition46;
                    else if (ps.CpInput == ConnectionPoint.CP47)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition47;
                    else if (ps.CpInput == ConnectionPoint.CP48)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition48;
                    else if (ps.CpInput == ConnectionPoint.CPSchlitten1)
                    {
                        // On CPSchlitten1, the exit end is looked up with the same end-to-position
                        // table as the entry list above, but only its first entries, up to Verfahrposition24.
                        // Exit ends from CP25 onward are not listed here and leave the
                        // position unchanged.
                        if (ps.CpOutput == ConnectionPoint.CP1)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition1;
                        else if (ps.CpOutput == ConnectionPoint.CP2)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition2;
                        else if (ps.CpOutput == ConnectionPoint.CP3)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition3;
                        else if (ps.CpOutput == ConnectionPoint.CP4)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition4;
                        else if (ps.CpOutput == ConnectionPoint.CP5)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition5;
                        else if (ps.CpOutput == ConnectionPoint.CP6)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition6;
                        else if (ps.CpOutput == ConnectionPoint.CP7)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition7;
                        else if (ps.CpOutput == ConnectionPoint.CP8)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition8;
                        else if (ps.CpOutput == ConnectionPoint.CP9)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition9;
                        else if (ps.CpOutput == ConnectionPoint.CP10)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition10;
                        else if (ps.CpOutput == ConnectionPoint.CP11)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition11;
                        else if (ps.CpOutput == ConnectionPoint.CP12)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition12;
                        else if (ps.CpOutput == ConnectionPoint.CP13)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition13;
                        else if (ps.CpOutput == ConnectionPoint.CP14)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition14;
                        else if (ps.CpOutput == ConnectionPoint.CP15)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition15;
                        else if (ps.CpOutput == ConnectionPoint.CP16)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition16;
                        else if (ps.CpOutput == ConnectionPoint.CP17)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition17;
                        else if (ps.CpOutput == ConnectionPoint.CP18)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition18;
                        else if (ps.CpOutput == ConnectionPoint.CP19)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition19;
                        else if (ps.CpOutput == ConnectionPoint.CP20)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition20;
                        else if (ps.CpOutput == ConnectionPoint.CP21)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition21;
                        else if (ps.CpOutput == ConnectionPoint.CP22)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition22;
                        else if (ps.CpOutput == ConnectionPoint.CP23)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition23;
                        else if (ps.CpOutput == ConnectionPoint.CP24)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition24;

                    }
                    else if (ps.CpInput == ConnectionPoint.CPSchlitten2)
                    {
                        // On CPSchlitten2, the exit end is looked up in the remaining part of the
                        // same table, from Verfahrposition25 to Verfahrposition48. Together with the CPSchlitten1 list
                        // above, this splits the turning ends between the two cases without any
                        // overlap. The four plain ends are not listed here.
                        if (ps.CpOutput == ConnectionPoint.CP25)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition25;
                        else if (ps.CpOutput == ConnectionPoint.CP26)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition26;
                        else if (ps.CpOutput == ConnectionPoint.CP27)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition27;
                        else if (ps.CpOutput == ConnectionPoint.CP28)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition28;
                        else if (ps.CpOutput == ConnectionPoint.CP29)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition29;
                        else if (ps.CpOutput == ConnectionPoint.CP30)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition30;
                        else if (ps.CpOutput == ConnectionPoint.CP31)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition31;
                        else if (ps.CpOutput == ConnectionPoint.CP32)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition32;
                        else if (ps.CpOutput == ConnectionPoint.CP33)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition33;
                        else if (ps.CpOutput == ConnectionPoint.CP34)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition34;
                        else if (ps.CpOutput == ConnectionPoint.CP35)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition35;
                        else if (ps.CpOutput == ConnectionPoint.CP36)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition36;
                        else if (ps.CpOutput == ConnectionPoint.CP37)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition37;
                        else if (ps.CpOutput == ConnectionPoint.CP38)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition38;
                        else if (ps.CpOutput == ConnectionPoint.CP39)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition39;
                        else if (ps.CpOutput == ConnectionPoint.CP40)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition40;
                        else if (ps.CpOutput == ConnectionPoint.CP41)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition41;
                        else if (ps.CpOutput == ConnectionPoint.CP42)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition42;
                        else if (ps.CpOutput == ConnectionPoint.CP43)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition43;
                        else if (ps.CpOutput == ConnectionPoint.CP44)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition44;
                        else if (ps.CpOutput == ConnectionPoint.CP45)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition45;
                        else if (ps.CpOutput == ConnectionPoint.CP46)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition46;
                        else if (ps.CpOutput == ConnectionPoint.CP47)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition47;
                        else if (ps.CpOutput == ConnectionPoint.CP48)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition48;

                    }
                }
                else if (wg.Type == ESTWRootWeichengruppeType.Schiebebuehne)
                {
                    // In a Schiebebuehne, each nach_links end and its nach_rechts twin select the same
                    // position. For example, CP5 and CP6 give Verfahrposition3, and CP21 and CP22
                    // give Verfahrposition11. The two plain pairs work the same way: both
                    // CP1 and CP2 give Verfahrposition1. Twelve
                    // positions are used in all, from Verfahrposition1 to Verfahrposition12. Only the position is set here,
                    // never the drive.
                    if (ps.CpInput == ConnectionPoint.CP1)
                    {
                        // Each entry end from CP1 to CP24 fixes the position on its own. The exit
                        // end is read only when the entry is one of the two CPSchlitten ends
                        // further down.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition1;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP2)
                    {
                        // Position n belongs to the ends CP(2n-1) and CP(2n). With n = 1 these are
                        // CP1 and CP2, so both give Verfahrposition1.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition1;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP3)
                    {
                        // With n = 2 the odd end is 2*2-1 = 3, so CP3 gives Verfahrposition2.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition2;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP4)
                    {
                        // CP4 is the even end for n = 2 and gives the same Verfahrposition2 as
                        // CP3.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition2;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP5)
                    {
                        // The position equals the end number halved and rounded up, so 5 gives 3.
                        // If a position is renumbered, change both ends of its pair here and its
                        // single entry in each CPSchlitten list below.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition3;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP6)
                    {
                        // 6 / 2 = 3, so CP6 lands on Verfahrposition3 along with CP5.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition3;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP7)
                    {
                        // 7 halved and rounded up is 4.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition4;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP8)
                    {
                        // 8 / 2 = 4, so CP8 pairs with CP7.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition4;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP9)
                    {
                        // CP9 gives (9 + 1) / 2 = 5.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition5;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP10)
                    {
                        // CP10 gives 10 / 2 = 5, the same as CP9.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition5;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP11)
                    {
                        // CP11 gives (11 + 1) / 2 = 6.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition6;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP12)
                    {
                        // CP12 pairs with CP11 on Verfahrposition6.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition6;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP13)
                    {
                        // CP13 gives (13 + 1) / 2 = 7.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition7;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP14)
                    {
                        // CP14 pairs with CP13 on Verfahrposition7.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition7;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP15)
                    {
                        // CP15 gives (15 + 1) / 2 = 8.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition8;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP16)
                    {
                        // CP16 pairs with CP15 on Verfahrposition8.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition8;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP17)
                    {
                        // CP17 gives (17 + 1) / 2 = 9.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition9;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP18)
                    {
                        // CP18 pairs with CP17 on Verfahrposition9.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition9;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP19)
                    {
                        // CP19 gives (19 + 1) / 2 = 10.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition10;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP20)
                    {
                        // CP20 pairs with CP19 on Verfahrposition10.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition10;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP21)
                    {
                        // CP21 gives (21 + 1) / 2 = 11.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition11;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP22)
                    {
                        // CP22 pairs with CP21 on Verfahrposition11.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition11;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP23)
                    {
                        // CP23 gives (23 + 1) / 2 = 12, the highest position this branch uses.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition12;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP24)
                    {
                        // CP24 ends the table. Any entry end that is not listed here and is not a
                        // CPSchlitten end, such as CP25, leaves the position unchanged.
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition12;
                    }
                    else if (ps.CpInput == ConnectionPoint.CPSchlitten1)
                    {
                        // On CPSchlitten1, only the nach_links twin of each pair and the two plain
                        // ends CP1 and CP3 are recognised on the exit side. They give
                        // the same positions as the entry table. A nach_rechts exit end leaves the
                        // position unchanged.
                        if (ps.CpOutput == ConnectionPoint.CP1)
                        {
                            // Under CPSchlitten1, exit CP1 gives Verfahrposition1, the same as
                            // entering at CP1. So a step from CP1 and a step from CPSchlitten1 to
                            // CP1 agree on the position.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition1;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP3)
                        {
                            // Exit CP3 gives Verfahrposition2. Exit CP2 or CP4 is not listed under
                            // CPSchlitten1 and keeps the previous position.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition2;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP5)
                        {
                            // Exit CP5 gives Verfahrposition3, from the odd end of that pair.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition3;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP7)
                        {
                            // Exit CP7 gives (7 + 1) / 2 = 4.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition4;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP9)
                        {
                            // Exit CP9 gives Verfahrposition5.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition5;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP11)
                        {
                            // Exit CP11 gives Verfahrposition6.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition6;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP13)
                        {
                            // Exit CP13 gives Verfahrposition7.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition7;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP15)
                        {
                            // Exit CP15 gives Verfahrposition8.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition8;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP17)
                        {
                            // Exit CP17 gives Verfahrposition9.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition9;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP19)
                        {
                            // Exit CP19 gives Verfahrposition10.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition10;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP21)
                        {
                            // Exit CP21 gives Verfahrposition11.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition11;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP23)
                        {
                            // Exit CP23 gives Verfahrposition12 and is the last odd end listed.
                            // Exit ends above CP24 match nothing here.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition12;
                        }
                        
                    }
                    else if (ps.CpInput == ConnectionPoint.CPSchlitten2)
                    {
                        // On CPSchlitten2, the opposite half is recognised: the nach_rechts twins
                        // together with CP2 and CP4.
                        // Because twins share a position, for example Verfahrposition1 for
                        // CP2, the result matches what the nach_links
                        // twin gives under CPSchlitten1.
                        if (ps.CpOutput == ConnectionPoint.CP2)
                        {
                            // Exit CP2 gives Verfahrposition1. Only even exit ends are listed
                            // under CPSchlitten2, so an odd one such as CP1 keeps the previous
                            // position.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition1;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP4)
                        {
                            // Exit CP4 gives 4 / 2 = 2.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition2;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP6)
                        {
                            // Exit CP6 gives Verfahrposition3.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition3;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP8)
                        {
                            // Exit CP8 gives Verfahrposition4.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition4;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP10)
                        {
                            // Exit CP10 gives Verfahrposition5.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition5;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP12)
                        {
                            // Exit CP12 gives Verfahrposition6.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition6;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP14)
                        {
                            // Exit CP14 gives Verfahrposition7.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition7;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP16)
                        {
                            // Exit CP16 gives Verfahrposition8.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition8;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP18)
                        {
                            // Exit CP18 gives Verfahrposition9.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition9;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP20)
                        {
                            // Exit CP20 gives Verfahrposition10.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition10;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP22)
                        {
                            // Exit CP22 gives Verfahrposition11.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition11;
                        }
                        else if (ps.CpOutput == ConnectionPoint.CP24)
                        {
                            // Exit CP24 gives Verfahrposition12. Together, the two CPSchlitten
                            // lists cover each end from CP1 to CP24 exactly once: the odd ends
                            // under CPSchlitten1 and the even ends here.
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Verfahrposition12;
                        }
                    }
                }
            }
        }
    }
}
