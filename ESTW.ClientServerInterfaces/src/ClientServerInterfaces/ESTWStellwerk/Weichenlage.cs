/*
 * Enumerates switch positions as serializable int values: undef = 0 as the default, the basic and
 * crossing positions 1 to 10, 48 Verfahrposition values, and a final group from 59 up. Every
 * member before GS_abgelegt has an explicit value, so those numbers do not depend on declaration
 * order.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    [Serializable()]
    public enum Weichenlage
    {
        undef = 0,
        Rechtslage = 1,
        Linkslage = 2,
        Mittellage = 3,
        KreuzungCD_B_Stellung1 = 4,
        KreuzungCD_B_Stellung4 = 5,
        KreuzungAB_A_Stellung2 = 6,
        KreuzungAB_A_Stellung3 = 7,
        Transportschutz = 8,
        Keine_Vorzugslage = 9,
        Aufgefahren =10,

      /// <summary>
      /// Verfahrposition N has the value N + 10, running from Verfahrposition1 = 11 to
      /// Verfahrposition48 = 58; for example, Verfahrposition7 is 17.
      /// </summary>
      Verfahrposition1 = 11,
      Verfahrposition2 = 12,
      Verfahrposition3 = 13,
      Verfahrposition4 = 14,
      Verfahrposition5 = 15,
      Verfahrposition6 = 16,
      Verfahrposition7 = 17,
      Verfahrposition8 = 18,
      Verfahrposition9 = 19,
      Verfahrposition10 = 20,
      Verfahrposition11 = 21,
      Verfahrposition12 = 22,
      Verfahrposition13 = 23,
      Verfahrposition14 = 24,
      Verfahrposition15 = 25,
      Verfahrposition16 = 26,
      Verfahrposition17 = 27,
      Verfahrposition18 = 28,
      Verfahrposition19 = 29,
      Verfahrposition20 = 30,
      Verfahrposition21 = 31,
      Verfahrposition22 = 32,
      Verfahrposition23 = 33,
      Verfahrposition24 = 34,
      Verfahrposition25 = 35,
      Verfahrposition26 = 36,
      Verfahrposition27 = 37,
      Verfahrposition28 = 38,
      Verfahrposition29 = 39,
      Verfahrposition30 = 40,
      Verfahrposition31 = 41,
      Verfahrposition32 = 42,
      Verfahrposition33 = 43,
      Verfahrposition34 = 44,
      Verfahrposition35 = 45,
      Verfahrposition36 = 46,
      Verfahrposition37 = 47,
      Verfahrposition38 = 48,
      Verfahrposition39 = 49,
      Verfahrposition40 = 50,
      Verfahrposition41 = 51,
      Verfahrposition42 = 52,
      Verfahrposition43 = 53,
      Verfahrposition44 = 54,
      Verfahrposition45 = 55,
      Verfahrposition46 = 56,
      Verfahrposition47 = 57,
      Verfahrposition48 = 58,
      
      
        /// <summary>
        /// Only GS_aufgelegt is pinned, to 59. The three members after it follow implicitly as 60,
        /// 61 and 62, so inserting a member among them shifts the rest.
        /// </summary>
        GS_aufgelegt = 59,
        GS_abgelegt,
        Kreuzung_Diagonal,
        Kreuzung_Abzweig
    }
}
