/*
 * Maps names to the configuration variable numbers of a locomotive decoder, and the number after
 * each name's last underscore equals the member's int value. Many numbers carry several names, so
 * those members compare equal and are interchangeable as values.
 */
namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    public enum CVFeld
    {
        /// <summary>
        /// CV-Adressen für Lokdecoder
        /// </summary>
        BasisAdresse_1 = 1,
        /// <summary>
        /// AusgangAktiv_2 and MinFahrspannung_2 share the value 2. For a shared value,
        /// Enum.ToString returns one of the names with no defined choice, so compare by value or
        /// look up by name instead of relying on the printed name.
        /// </summary>
        AusgangAktiv_2 = 2,
        MinFahrspannung_2 = 2,
        F1_EinZeit_3 = 3,
        Beschleunigungsrate_3 = 3,
          Bremsrate_4 = 4,
        F2_EinZeit_4 = 4,
          MaxFahrspannung_5 = 5,
        F3_EinZeit_5 = 5,

        MittlereFahrspannung_6 = 6,
        F4_EinZeit_6 = 6,

        VersionNr_7 = 7,

        Herstellerkennung_8 = 8,
        Reset_8 = 8,

        PWMPeriode_9 = 9,
        AdresseHigh_9 = 9,
    
        /// <summary>
        /// The numbering jumps from 10 to 17, and the numbers in between have no member; casting
        /// such a number to CVFeld gives a value with no name.
        /// </summary>
        EMFCutOut_10= 10,
        ErweiterteAdresseHigh_17= 17,
      ErweiterteAdresseLow_18= 18,
      TraktionAdresse_19 = 19,
      TraktionF1F8_21= 21,
      TraktionF9F15_22= 22,
      BeschleunigungAnpass_23 = 23,
      BremsAnpass_24 = 24,
        ConfigBiDi_28 = 28,
      Config_29 = 29,
      Fehler_30 = 30,

      IndexHigh_31 = 31,
      IndexLow_32 = 32,

      F0vor_33 = 33,
      F0rueck_34 = 34,
      F1_35 = 35,
      F2_36 = 36,
      F3_37 = 37,
      F4_38 = 38,
      F5_39 = 39,
      F6_40 = 40,
      F7_41 = 41,
      F8_42 = 42,
      F9_43 = 43,
      F10_44 = 44,
      F11_45 = 45,
      F12_46 = 46,
      LokDecoderConfig_49 = 49, // Basis Parameter für analogen und soundmäßigen Betrieb

        /// <summary>
        /// Nur beim DZL52 Selectrix Lokdecoder, Bit 1+3 müssen gesetzt sein
        /// </summary>
        AnalogModusOn_50 = 50,
        /// <summary>
        /// Four names share the value 50, so a switch cannot list two of them as separate case
        /// labels, since their constants are equal.
        /// </summary>
        EMKEinfluss_50 = 50,
         Dimmen_50 = 50,
      LichtF0rueck_50 = 50,
        /// <summary>
        /// Nur beim Lokdecoder DZL52 Selectrix
        /// </summary>
        AnalogBetriebsart_51 = 51,
        LichtF1_51 = 51,
      PRegler_51 = 51,
      MotorTyp_52 = 52,
      IRegler_52 = 52,
      LichtF2_52 = 52,
      LangsamfahrtPAnteil_52 = 52,
      MotorregelungWdhRate_53 = 53,
      MotorregelungVMax_53 = 53,
      LichtF3_53 = 53,
        //bei einigen Lokdecodern gilt besser Progsperre in Conf1
        ProgSperre_53 = 53,
      MotorregelungPAnteil_54 = 54,
      LichtF4_54 = 54,
      MotorregelungIAnteil_55 = 55,
      MotorregelungPDAnteil_56 = 56,
      Regeleinfluss_56 = 56,
      EMKLastausgleich_58 = 58,
      DampfStossAbstandFS1ff_58 = 58, 
      /// <summary>
      /// DampfStossAbstandFS1_57 is declared after the two members valued 58 although its value is
      /// 57. Declaration order does not matter here because every value is explicit.
      /// </summary>
      DampfStossAbstandFS1_57 = 57, 
        SoundBeiRichtungswechsel_59 = 59,
        Werkseinstellung_59 = 59,
        SoundBhfAnsage_60 = 60,
        Tastverhaeltnis_60 = 60,
        SoundLautstaerke_63 = 63,
        BremsQuietschSchwelle_64 = 64,
        Kickstart_65 = 65,
        VorwaertsTrimm_66 = 66,
        RueckwaertsTrimm_95 = 95,
        Fehlerspeicher_100 = 100,
        F3Effekt_113 = 113,
        F4Effekt_114 = 114,
        F5Effekt_115 = 115,
        F6Effekt_116 = 116,
      LautstaerkeHornPfeife_121 = 121,
      LautstaerkeGlocke_122 = 122,
      LautstaerkeFahren_123 = 123,
      EntkuppelSpeed_246 = 246,
      EntkuppelAbrueckzeit_247 = 247,
      EntkuppelAndrueckzeit_248 = 248,

      /// <summary>
      /// The highest number in the enum is 254, so every member fits in a byte.
      /// </summary>
      LinearBremsung_253 = 253,
      KonstBremsweg_254 = 254,
    }
}
