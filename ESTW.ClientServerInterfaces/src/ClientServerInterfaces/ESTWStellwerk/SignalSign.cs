/*
 * Enumerates signal aspects as serializable int values, with undef = 0 as the default. Most
 * members are numbered by their position, but two are pinned to 76 and 77, and the sequence then
 * restarts at KS_2 = 8.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum SignalSign
    {
        undef = 0,
        SH_0,
        SH_1,
        SH_Kennlicht,
        KS_1,
        KS_1_blinkend,
        KS_1_Zusatzlicht_oben,
        KS_1_Zusatzlicht_unten,
        /// <summary>
        /// These two are pinned to 76 and 77, and the implicit run from KS_2 = 8 through HL_13_ZS1
        /// = 72 stays below them. Values stay unique only while that run ends before 76.
        /// </summary>
        KS_1_blinkend_Zusatzlicht_oben = 76,
        KS_1_blinkend_Zusatzlicht_unten = 77,
        /// <summary>
        /// The sequence resumes right after KS_1_Zusatzlicht_unten = 7, and later members count on
        /// from here; for example, HP_0 is 11 and ZS_1 is 19.
        /// </summary>
        KS_2 = 8,
        KS_2_Zusatzlicht_oben,
        KS_2_Zusatzlicht_unten,
        HP_0,
        HP_00,
        HP_1,
        HP_2,
        HP_0_SH1,
        HP_0_ZS_7,
        HP_0_ZS_1,
        HP_Kennlicht,
        ZS_1,
        ZS_1_AUS,
        ZS_1_blinkend,
        ZS_7,
        ZS_7_AUS,
        VR_0,
        VR_1,
        VR_2,
        VR_AUS,
        VR_EIN,
        VR_0_Zusatzlicht,
        VR_1_Zusatzlicht,
        VR_2_Zusatzlicht,
        ZS_6,
        ZS_6_AUS,
        ZS_3,
        ZS_3_AUS,
        ZS_3V,
        ZS_3V_AUS,
        ZP_9,
        ZP_9_Tueren,
        ZP_9_AUS,
        RA_11_SH1,
        RA_11,
        VE_6,
        RA_12,
        RA_6,
        RA_7,
        VR_Kennlicht,
        BUE_0,
        BUE_1,
        ZS_2,
        ZS_2_AUS,
        ZS_2V,
        ZS_2V_AUS,
        HL_1,
        HL_2,
        HL_3A,
        HL_3B,
        HL_4,
        HL_5,
        HL_6A,
        HL_6B,
        HL_7,
        HL_8,
        HL_9A,
        HL_9B,
        HL_10,
        HL_11,
        HL_12A,
        HL_12B,
        HL_13,
        HL_13_RA12,
        HL_13_ZS1
    }
}
