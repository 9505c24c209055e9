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
        /// (CpOutput). The results go into m_currentWeichenstellung and m_antrieb, and for DKW and
        /// EKW also into m_currentWeichenstellung2 and m_antrieb2. None of these fields is reset at
        /// the start. Whenever a group type or end combination matches no case below, the caller
        /// sees whatever an earlier call left there, so read the fields only for step types that
        /// are handled here.
        /// </summary>
        private void ChangeWeichenstellung(PendigSearch ps)
        {
            // Only switch groups change the stored positions. For any other element of the search
            // step, every field written here keeps the value it had before the call.
            if (ps.UniqueId is ESTWRootWeichengruppe)
            {
                // Cast once after the type test so that the checks below can read Type and
                // Einbaurichtung directly.
                var wg = (ESTWRootWeichengruppe)ps.UniqueId;
                if (wg.Type == ESTWRootWeichengruppeType.einfache_weiche)
                {
                    // A simple switch is passed the same way in either direction, so each case
                    // accepts its pair of ends in both orders. Any other pair of ends matches
                    // neither case and leaves m_currentWeichenstellung unchanged. This branch
                    // never writes m_antrieb.
                    if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung && ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung ||
                        ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung && ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                    {
                        // VnR and VzR use the opposite mapping from every other Einbaurichtung:
                        // through the straight pair they give nl, the others give ns. The check
                        // compares against the Prellbockgruppe enum because Einbaurichtung is
                        // typed that way; the same two values are tested again at 31, so change
                        // both together.
                        if (wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.VnR || wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.VzR)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.nl;
                        else m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ns;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung && ps.CpOutput == ConnectionPoint.von_rechts_nach_abzweigung ||
                        ps.CpInput == ConnectionPoint.von_rechts_nach_abzweigung && ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                    {
                        // Mirror of the case above. With the same installation direction, the
                        // route to von_rechts_nach_abzweigung gets the other position, so for VnR
                        // and VzR the result is ns and otherwise nl.
                        if (wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.VnR || wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.VzR)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ns;
                        else m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.nl;
                    }
                }
                else if (wg.Type == ESTWRootWeichengruppeType.DKW)
                {
                    // A DKW is handled as two halves. The entry end alone fixes the first position
                    // and drive, and the exit end alone fixes the second, so the two ends are
                    // never checked against each other. Item310ab410 and Item310ab420 always come
                    // with a plus drive, and Item411ab410 and Item421ab420 always with a minus
                    // drive. Keep each position and its drive together when editing.
                    if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Item310ab410;
                        m_antrieb = Weichenantriebtyp.plus;
                    }
                    else if (ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Item310ab420;
                        m_antrieb = Weichenantriebtyp.plus;
                    }
                    else if (ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Item411ab410;
                        m_antrieb = Weichenantriebtyp.minus;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_rechts_nach_abzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Item421ab420;
                        m_antrieb = Weichenantriebtyp.minus;
                    }
                    // This exit-end table matches the entry-end table above value for value, so
                    // the same end gives the same position whether the route enters or leaves by
                    // it. An end not listed leaves m_currentWeichenstellung2 and m_antrieb2 as
                    // they were, independently of whether the first half matched.
                    if (ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                    {
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.Item310ab410;
                        m_antrieb2 = Weichenantriebtyp.plus;
                    }
                    else if (ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade)
                    {
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.Item310ab420;
                        m_antrieb2 = Weichenantriebtyp.plus;
                    }
                    else if (ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung)
                    {
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.Item411ab410;
                        m_antrieb2 = Weichenantriebtyp.minus;
                    }
                    else if (ps.CpOutput == ConnectionPoint.von_rechts_nach_abzweigung)
                    {
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.Item421ab420;
                        m_antrieb2 = Weichenantriebtyp.minus;
                    }
                }
                else if (wg.Type == ESTWRootWeichengruppeType.EKW)
                {
                    // The EKW mapping matches the DKW one above exactly, for both halves and their
                    // drives. A change to one of these two blocks needs the same change in the
                    // other, or the two types will start to disagree.
                    if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Item310ab410;
                        m_antrieb = Weichenantriebtyp.plus;
                    }
                    else if (ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Item310ab420;
                        m_antrieb = Weichenantriebtyp.plus;
                    }
                    else if (ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Item411ab410;
                        m_antrieb = Weichenantriebtyp.minus;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_rechts_nach_abzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.Item421ab420;
                        m_antrieb = Weichenantriebtyp.minus;
                    }
                    // This is the second EKW half. It follows the same rule as the DKW exit end at
                    // 58.
                    if (ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                    {
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.Item310ab410;
                        m_antrieb2 = Weichenantriebtyp.plus;
                    }
                    else if (ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade)
                    {
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.Item310ab420;
                        m_antrieb2 = Weichenantriebtyp.plus;
                    }
                    else if (ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung)
                    {
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.Item411ab410;
                        m_antrieb2 = Weichenantriebtyp.minus;
                    }
                    else if (ps.CpOutput == ConnectionPoint.von_rechts_nach_abzweigung)
                    {
                        m_currentWeichenstellung2 = ESTWRootWeichengruppeVorzugslage.Item421ab420;
                        m_antrieb2 = Weichenantriebtyp.minus;
                    }
                }
                else if (wg.Type == ESTWRootWeichengruppeType.dreiwegweiche)
                {

                    // A three-way switch is decided by the unordered pair of ends, always with
                    // von_links_nach_verzweigung on one side. Its three other ends select nl__nm,
                    // nl and ns. Any pair that lacks von_links_nach_verzweigung matches nothing.
                    // This branch sets only the position and never touches m_antrieb.
                    if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung && ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung ||
                        ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung && ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.nl__nm;
                    else if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung && ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade ||
                        ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade && ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.nl;
                    else if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung && ps.CpOutput == ConnectionPoint.von_rechts_nach_abzweigung ||
                        ps.CpInput == ConnectionPoint.von_rechts_nach_abzweigung && ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ns;
                }
                else if (wg.Type == ESTWRootWeichengruppeType.EKWplus)
                {
                    // EKWplus always gets keine, whatever ends the route uses, and its drive
                    // fields are not written.
                    m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.keine;
                }
                else if (wg.Type == ESTWRootWeichengruppeType.doppelkreuzungsweiche)
                {
                    // For a doppelkreuzungsweiche, the entry end alone decides the position in
                    // every case except nicht_wenden and wenden_weiche. In those two cases the
                    // exit end decides instead, further down. Each end maps to exactly one
                    // position, and the order of the tests does not matter because the ends are
                    // distinct enum values.
                    if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ls;
                    else if (ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.lm;
                    else if (ps.CpInput == ConnectionPoint.von_rechts_nach_abzweigung)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us;
                    else if (ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um;
                    else if (ps.CpInput == ConnectionPoint.von_un_d_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs;
                    else if (ps.CpInput == ConnectionPoint.von_un_d_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm;
                    else if (ps.CpInput == ConnectionPoint.von_ob_c_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os;
                    else if (ps.CpInput == ConnectionPoint.von_ob_c_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om;
                    else if (ps.CpInput == ConnectionPoint.von_un_m_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol;
                    else if (ps.CpInput == ConnectionPoint.von_un_m_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or;
                    else if (ps.CpInput == ConnectionPoint.von_ob_o_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_1;
                    else if (ps.CpInput == ConnectionPoint.von_ob_o_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_1;
                    else if (ps.CpInput == ConnectionPoint.von_ob_n_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_2;
                    else if (ps.CpInput == ConnectionPoint.von_ob_n_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_2;
                    else if (ps.CpInput == ConnectionPoint.von_un_e_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs_1;
                    else if (ps.CpInput == ConnectionPoint.von_un_e_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm_1;
                    else if (ps.CpInput == ConnectionPoint.von_ob_p_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os_1;
                    else if (ps.CpInput == ConnectionPoint.von_ob_p_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om_1;
                    else if (ps.CpInput == ConnectionPoint.von_un_i_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol_1;
                    else if (ps.CpInput == ConnectionPoint.von_un_i_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or_1;
                    else if (ps.CpInput == ConnectionPoint.von_ob_q_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_3;
                    else if (ps.CpInput == ConnectionPoint.von_ob_q_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_3;
                    else if (ps.CpInput == ConnectionPoint.von_ob_d_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_4;
                    else if (ps.CpInput == ConnectionPoint.von_ob_d_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_4;
                    else if (ps.CpInput == ConnectionPoint.von_un_f_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs_2;
                    else if (ps.CpInput == ConnectionPoint.von_un_f_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm_2;
                    else if (ps.CpInput == ConnectionPoint.von_ob_r_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os_2;
                    else if (ps.CpInput == ConnectionPoint.von_ob_r_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om_2;
                    else if (ps.CpInput == ConnectionPoint.von_un_j_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol_2;
                    else if (ps.CpInput == ConnectionPoint.von_un_j_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or_2;
                    else if (ps.CpInput == ConnectionPoint.von_ob_s_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_5;
                    else if (ps.CpInput == ConnectionPoint.von_ob_s_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_5;
                    else if (ps.CpInput == ConnectionPoint.von_ob_e_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_6;
                    else if (ps.CpInput == ConnectionPoint.von_ob_e_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_6;
                    else if (ps.CpInput == ConnectionPoint.von_un_g_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs_3;
                    else if (ps.CpInput == ConnectionPoint.von_un_g_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm_3;
                    else if (ps.CpInput == ConnectionPoint.von_ob_t_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os_3;
                    else if (ps.CpInput == ConnectionPoint.von_ob_t_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om_3;
                    else if (ps.CpInput == ConnectionPoint.von_un_k_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol_3;
                    else if (ps.CpInput == ConnectionPoint.von_un_k_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or_3;
                    else if (ps.CpInput == ConnectionPoint.von_un_h_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_7;
                    else if (ps.CpInput == ConnectionPoint.von_un_h_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_7;
                    else if (ps.CpInput == ConnectionPoint.von_ob_u_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs_4;
                    else if (ps.CpInput == ConnectionPoint.von_ob_u_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm_4;
                    else if (ps.CpInput == ConnectionPoint.von_un_l_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os_4;
                    else if (ps.CpInput == ConnectionPoint.von_un_l_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om_4;
                    else if (ps.CpInput == ConnectionPoint.von_ob_v_nach_links_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol_4;
                    else if (ps.CpInput == ConnectionPoint.von_ob_v_nach_rechts_wenden_weiche)
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or_4;
                    else if (ps.CpInput == ConnectionPoint.nicht_wenden)
                    {
                        // On nicht_wenden, the exit end is looked up with the same end-to-position
                        // table as the entry list above, but only its first entries, up to um_4.
                        // Exit ends from von_un_f onward are not listed here and leave the
                        // position unchanged.
                        if (ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ls;
                        else if (ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.lm;
                        else if (ps.CpOutput == ConnectionPoint.von_rechts_nach_abzweigung)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us;
                        else if (ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um;
                        else if (ps.CpOutput == ConnectionPoint.von_un_d_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs;
                        else if (ps.CpOutput == ConnectionPoint.von_un_d_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_c_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_c_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om;
                        else if (ps.CpOutput == ConnectionPoint.von_un_m_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol;
                        else if (ps.CpOutput == ConnectionPoint.von_un_m_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_o_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_1;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_o_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_1;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_n_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_2;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_n_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_2;
                        else if (ps.CpOutput == ConnectionPoint.von_un_e_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs_1;
                        else if (ps.CpOutput == ConnectionPoint.von_un_e_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm_1;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_p_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os_1;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_p_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om_1;
                        else if (ps.CpOutput == ConnectionPoint.von_un_i_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol_1;
                        else if (ps.CpOutput == ConnectionPoint.von_un_i_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or_1;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_q_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_3;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_q_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_3;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_d_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_4;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_d_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_4;

                    }
                    else if (ps.CpInput == ConnectionPoint.wenden_weiche)
                    {
                        // On wenden_weiche, the exit end is looked up in the remaining part of the
                        // same table, from rs_2 to or_4. Together with the nicht_wenden list
                        // above, this splits the turning ends between the two cases without any
                        // overlap. The four plain ends are not listed here.
                        if (ps.CpOutput == ConnectionPoint.von_un_f_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs_2;
                        else if (ps.CpOutput == ConnectionPoint.von_un_f_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm_2;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_r_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os_2;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_r_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om_2;
                        else if (ps.CpOutput == ConnectionPoint.von_un_j_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol_2;
                        else if (ps.CpOutput == ConnectionPoint.von_un_j_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or_2;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_s_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_5;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_s_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_5;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_e_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_6;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_e_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_6;
                        else if (ps.CpOutput == ConnectionPoint.von_un_g_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs_3;
                        else if (ps.CpOutput == ConnectionPoint.von_un_g_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm_3;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_t_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os_3;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_t_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om_3;
                        else if (ps.CpOutput == ConnectionPoint.von_un_k_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol_3;
                        else if (ps.CpOutput == ConnectionPoint.von_un_k_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or_3;
                        else if (ps.CpOutput == ConnectionPoint.von_un_h_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_7;
                        else if (ps.CpOutput == ConnectionPoint.von_un_h_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_7;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_u_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs_4;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_u_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm_4;
                        else if (ps.CpOutput == ConnectionPoint.von_un_l_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os_4;
                        else if (ps.CpOutput == ConnectionPoint.von_un_l_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om_4;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_v_nach_links_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol_4;
                        else if (ps.CpOutput == ConnectionPoint.von_ob_v_nach_rechts_wenden_weiche)
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or_4;

                    }
                }
                else if (wg.Type == ESTWRootWeichengruppeType.DWW_EKW)
                {
                    // In a DWW_EKW, each nach_links end and its nach_rechts twin select the same
                    // position. For example, both von_un_d ends give us, and both von_ob_q ends
                    // give us_1. The two plain pairs work the same way: both
                    // von_links_nach_verzweigung and nach_rechts_nach_verzweigung give ls. Twelve
                    // positions are used in all, from ls to um_1. Only the position is set here,
                    // never the drive.
                    if (ps.CpInput == ConnectionPoint.von_links_nach_verzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ls;
                    }
                    else if (ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ls;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_rechts_nach_abzweigung)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.lm;
                    }
                    else if (ps.CpInput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.lm;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_un_d_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_un_d_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_c_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_c_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_un_m_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_un_m_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_o_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_o_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_n_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_n_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_un_e_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_un_e_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_p_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_p_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_un_i_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_un_i_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_q_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_1;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_q_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_1;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_d_nach_links_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_1;
                    }
                    else if (ps.CpInput == ConnectionPoint.von_ob_d_nach_rechts_wenden_weiche)
                    {
                        m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_1;
                    }
                    else if (ps.CpInput == ConnectionPoint.nicht_wenden)
                    {
                        // On nicht_wenden, only the nach_links twin of each pair and the two plain
                        // ends von_links and von_rechts are recognised on the exit side. They give
                        // the same positions as the entry table. A nach_rechts exit end leaves the
                        // position unchanged.
                        if (ps.CpOutput == ConnectionPoint.von_links_nach_verzweigung)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ls;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_rechts_nach_abzweigung)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.lm;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_un_d_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_c_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_un_m_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_o_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_n_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_un_e_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_p_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_un_i_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_q_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_1;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_d_nach_links_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_1;
                        }
                        
                    }
                    else if (ps.CpInput == ConnectionPoint.wenden_weiche)
                    {
                        // On wenden_weiche, the opposite half is recognised: the nach_rechts twins
                        // together with nach_rechts_nach_verzweigung and its _gerade variant.
                        // Because twins share a position, for example ls for
                        // nach_rechts_nach_verzweigung, the result matches what the nach_links
                        // twin gives under nicht_wenden.
                        if (ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ls;
                        }
                        else if (ps.CpOutput == ConnectionPoint.nach_rechts_nach_verzweigung_gerade)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.lm;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_un_d_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_c_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_un_m_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rs;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_o_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.rm;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_n_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.os;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_un_e_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.om;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_p_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.ol;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_un_i_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.or;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_q_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.us_1;
                        }
                        else if (ps.CpOutput == ConnectionPoint.von_ob_d_nach_rechts_wenden_weiche)
                        {
                            m_currentWeichenstellung = ESTWRootWeichengruppeVorzugslage.um_1;
                        }
                    }
                }
            }
        }
    }
}
