/*
 * Enumerates sound effects as serializable int values numbered by position, from Lokpfiff_kurz = 0
 * to Rangierfunk_10 = 88. No member has an explicit value, so inserting one renumbers every later
 * member; an unset field reads as Lokpfiff_kurz.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public enum GeraeuschType
    {
        Lokpfiff_kurz,
        Lokpfiff_lang,
        Glocke,
        Horn1_hoch,
        Horn2_tief,
        Doppelhorn,
        Laeuten,
        Dieselausstoss,

        Dampf_abblasen,
        Bremsen_quietschen,
        Zylinderhaehne_offen,
        Rauchkammer_offen,
        /// <summary>
        /// Schüttelrost and Türen_schliessen have umlauts in their identifiers, so parsing by name
        /// must match those exact characters.
        /// </summary>
        Schüttelrost,
        Kohle_schaufeln,
        Injector,
        Abschlammen,
        Sicherheitsventil,
        Wasserpumpe,
        Oelpumpe,

        Kompressor,
        Luftpumpe,

        Schuetz_schalten,
        Motor_starten,
        Motor_abstellen,
        Türen_schliessen,
        Schaffnerpfiff,
        Ankuppeln,
        Toilettenspuelung,
        Fenster_oeffnen,
        Scheibenwischer_quietschen,
        Bremsen_anlegen,
        Bremsen_loesen,
        Pufferaufschlag,
        Flexen,
        Schweissen,
        Eisen_saegen,
        Steine_klopfen,
        Entschlacken,

        Luftdruckbremse,

        Fuehrerstandtuere_auf_zu,
        Kuppeln,
        Sifa,
        SifaZwangsbremsung,
        KurvenQuietschen,
        WeichenQuietschen,
        Klimaanlage,
        Federspeicherbremse,
        Schienenstoesse,
        /// <summary>
        /// Dampf_abblasen, Rauchkammer_offen and Sanden also name members of DekoderFunktionsType,
        /// but the numbers need not agree: Sanden is 48 here and 14 there, so a cast between the
        /// two enums does not keep the meaning.
        /// </summary>
        Sanden,
        Pressluft_ablassen,
        Zugheizung,
        Vorwaermgeraet,
        Glocken_laeuten_1,
        Glocken_laeuten_2,
        Glocken_laeuten_3,
        Glocken_laeuten_4,
        Glocken_laeuten_5,
        Motor_1,
        Motor_2_3_4,
        /// <summary>
        /// Durchsage_N equals N + 58, running from Durchsage_1 = 59 to Durchsage_20 = 78, and
        /// Rangierfunk_N below equals N + 78.
        /// </summary>
        Durchsage_1,
        Durchsage_2,
        Durchsage_3,
        Durchsage_4,
        Durchsage_5,
        Durchsage_6,
        Durchsage_7,
        Durchsage_8,
        Durchsage_9,
        Durchsage_10,
        Durchsage_11,
        Durchsage_12,
        Durchsage_13,
        Durchsage_14,
        Durchsage_15,
        Durchsage_16,
        Durchsage_17,
        Durchsage_18,
        Durchsage_19,
        Durchsage_20,

        Rangierfunk_1,
        Rangierfunk_2,
        Rangierfunk_3,
        Rangierfunk_4,
        Rangierfunk_5,
        Rangierfunk_6,
        Rangierfunk_7,
        Rangierfunk_8,
        Rangierfunk_9,
        Rangierfunk_10
    }
}
