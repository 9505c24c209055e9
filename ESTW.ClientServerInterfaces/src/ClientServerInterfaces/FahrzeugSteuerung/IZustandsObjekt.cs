/*
 * Defines three enums for manual control. The first lists every function a button, key or axis
 * position can trigger, the second the ways a control device is connected, and the third the
 * connection states of such a device. Every value is explicit, so adding a member never shifts
 * existing numbers.
 */
using System;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable]
    public enum HandsteuerungsFunktionsType
    {
        /// <summary>
        /// 0 is the default value of any field of this type, so an unassigned function reads as
        /// Nicht_Definiert.
        /// </summary>
        Nicht_Definiert = 0,
        Bremse_NotHalt_Fahrer_Notbremsung = 1,
        Bremse_NotHalt_AlleLoks = 2,
        Bremse_Parkbremse = 3,
        Fahrt_Richtung1 = 4,  // Funktionen Fahrerstand
        Fahrt_Richtung2 = 5,
        /// <summary>
        /// Four profiles, crossing shunting or train operation with direct or real behaviour.
        /// </summary>
        Profil_Rangierbetrieb_Direkt = 6,
        Profil_Rangierbetrieb_Real = 7,
        Profil_Zugbetrieb_Direkt = 8,
        Profil_Zugbetrieb_Real = 9,
        Funktion_Fahrwerksbeleuchtung = 10, // Decoder Functionen
        Funktion_FunkenSpruehen = 11,
        Funktion_FunkenFlugKamin = 12,
        Funktion_Torpedopfanne_Drehen = 13,
        Funktion_Torpedopfanne_Gluehen = 14,
        Funktion_Brammenwagen_Gluehen = 15,
        Funktion_Zugbeleuchtung = 16,
        Funktion_Rauch = 17,
        Funktion_Dampf_Abblasen = 18,
        Funktion_Pantograph_Feuerwerk = 19,
        Funktion_Feuerbuechsen_Flackern = 20,
        Funktion_Rauchkammer_Offen = 21,
        Funktion_Kohleschaufeln = 22,
        Funktion_Blinklicht = 23,
        Funktion_Sanden = 24,
        Funktion_Arbeitsbuehne_HebenSenken = 25,  // Funktionen für Fahrzeuge mit Baumaschinen
        Funktion_Arbeitsbuehne_LaengsQuer = 26,
        Funktion_Kranarm_Heben = 27,
        Funktion_Kranarm_Senken = 28,
        Funktion_Kranseil_Heben = 29,
        Funktion_Kranseil_Senken = 30,
        Funktion_Kran_DrehenRechts = 31,
        Funktion_Kran_DrehenLinks = 32,
        Funktion_Kranarbeitslicht = 33,
        Funktion_Kamera = 34,
        Funktion_Schneeschleuder = 35,
        Funktion_Staubsauger = 36,

        Funktion_Schienen_Schleifen = 37,
        Funktion_Oberleitung_Schleifen = 38,

        /// <summary>
        /// Pantograph functions split into down/up and on/off, each for the motive-power unit and
        /// for wagons.
        /// </summary>
        Funktion_Tfz_Stromabnehmer_Unten_Oben = 39,
        Funktion_Tfz_Stromabnehmer_Ein_Aus = 40,
        Funktion_Wagen_Stromabnehmer_Unten_Oben = 41,
        Funktion_Wagen_Stromabnehmer_Ein_Aus = 42,

        Funktion_Kupplung_Offen_Geschlossen = 43,

        Funktion_Propeller_Schienenzepelin = 44, // Schwebezug-Funktion
        /// <summary>
        /// Lights come in two sets of four states (off, dipped, tail and high beam): one for the
        /// motive-power unit at 45 to 48 and one for the last wagon at 50 to 53, with train
        /// lighting at 49 between them.
        /// </summary>
        Licht_Tfz_Aus = 45,
        Licht_Tfz_Abblendlicht = 46,
        Licht_Tfz_Zugschluss = 47,
        Licht_Tfz_Fernlicht = 48,
        Licht_Wagen_Zugbeleuchtung = 49,
        Licht_Letzter_Wagen_Aus = 50,
        Licht_Letzter_Wagen_Abblendlicht = 51,
        Licht_Letzter_Wagen_Zugschluss = 52,
        Licht_Letzter_Wagen_Fernlicht = 53,
        /// <summary>
        /// Target braking at the platform: off, or stop at its end, middle or start.
        /// </summary>
        Zielbremsung_Bahnsteig_Aus = 54,
        Zielbremsung_Ende_Bahnsteig = 55,
        Zielbremsung_Mitte_Bahnsteig = 56,
        Zielbremsung_Anfang_Bahnsteig = 57,
        Fuehrerstand_Tueren_Auf = 58,
        Fuehrerstand_Tueren_Zu = 59,
        Fuehrerstand_Sifa = 60,
        Fuehrerstand_Indusi_Wachsam = 61,
        Fuehrerstand_Motor_Starten = 62,
        Fuehrerstand_Motor_Ausschalten = 63,
        Sound_Lokpfiff_Kurz = 64,
        Sound_Lokpfiff_Lang = 65,
        Sound_Glocke = 66,
        Sound_Horn1 = 67,
        Sound_Horn2 = 68,
        Sound_Laeuten = 69,
        Sound_Dieselausstoss = 70,
        Sound_Dampf_Abblasen = 71,
        Sound_Bremsen_Quietschen = 72,
        Sound_Zylinderhaehne_Offen = 73,
        Sound_Rauchkammer_Offen = 74,
        Sound_Schüttelrost = 75,
        Sound_Kohleschaufeln = 76,
        Sound_Wasserpumpe = 77,
        Sound_Oelpumpe = 78,
        Sound_Kompressor = 79,
        Sound_Luftpumpe = 80,
        Sound_Schuetz_Schalten = 81,
        Sound_Motor_Starten = 82,
        Sound_Motor_Abstellen = 83,
        Sound_TürenSchliessen = 84,
        Sound_Schaffnerpfiff = 85,
        Sound_Ankuppeln = 86,
        Sound_Toilettenspuelung = 87,
        Sound_FensterOeffnen = 88,
        Sound_ScheibenwischerQuietschen = 89,
        Sound_Bremsprobe = 90,
        Sound_PufferAufschlag = 91,
        Sound_Flexen = 92,
        Sound_Schweissen = 93,
        Sound_Eisen_Saegen = 94,
        Sound_Steine_Klopfen = 95,
        Sound_Entschlacken = 96,
        Sound_Luftdruckbremse = 97,
        /// <summary>
        /// Values 98 to 100 are unused and announcements run from 101 to 120, so Sound_Durchsage_N
        /// is 100 + N; for example, Sound_Durchsage_7 = 107.
        /// </summary>
        Sound_Durchsage_1 = 101,
        Sound_Durchsage_2 = 102,
        Sound_Durchsage_3 = 103,
        Sound_Durchsage_4 = 104,
        Sound_Durchsage_5 = 105,
        Sound_Durchsage_6 = 106,
        Sound_Durchsage_7 = 107,
        Sound_Durchsage_8 = 108,
        Sound_Durchsage_9 = 109,
        Sound_Durchsage_10 = 110,
        Sound_Durchsage_11 = 111,
        Sound_Durchsage_12 = 112,
        Sound_Durchsage_13 = 113,
        Sound_Durchsage_14 = 114,
        Sound_Durchsage_15 = 115,
        Sound_Durchsage_16 = 116,
        Sound_Durchsage_17 = 117,
        Sound_Durchsage_18 = 118,
        Sound_Durchsage_19 = 119,
        Sound_Durchsage_20 = 120,
        /// <summary>
        /// Bell ringing 1 to 5 follows directly at 121 to 125, that is 120 + N.
        /// </summary>
        Sound_Glocken_Laeuten_1 = 121,
        Sound_Glocken_Laeuten_2 = 122,
        Sound_Glocken_Laeuten_3 = 123,
        Sound_Glocken_Laeuten_4 = 124,
        Sound_Glocken_Laeuten_5 = 125,
        /// <summary>
        /// Couplers are indexed by Tfz1 or Tfz2 and coupler 1 or 2. Plain couplers use 126 to 129
        /// and their T4T versions 130 to 133 in the same order, so T4T = plain + 4; for example,
        /// Tfz2_Kupplung_1 is 128 and Tfz2_T4T_Kupplung_1 is 132.
        /// </summary>
        Kupplung_Tfz1_Kupplung_1 = 126,
        Kupplung_Tfz1_Kupplung_2 = 127,
        Kupplung_Tfz2_Kupplung_1 = 128,
        Kupplung_Tfz2_Kupplung_2 = 129,
        Kupplung_Tfz1_T4T_Kupplung_1 = 130,
        Kupplung_Tfz1_T4T_Kupplung_2 = 131,
        Kupplung_Tfz2_T4T_Kupplung_1 = 132,
        Kupplung_Tfz2_T4T_Kupplung_2 = 133,
        /// <summary>
        /// T4T wagon ids 1 to 5 map to 134 to 138, so Kupplung_T4T_Wagen_IdN is 133 + N.
        /// </summary>
        Kupplung_T4T_Wagen_Id1 = 134,
        Kupplung_T4T_Wagen_Id2 = 135,
        Kupplung_T4T_Wagen_Id3 = 136,
        Kupplung_T4T_Wagen_Id4 = 137,
        Kupplung_T4T_Wagen_Id5 = 138,
        Kupplung_Wagengruppe_Im_Gleis_Ankuppeln = 139,
        Handsteuerung_Ein_Aus = 140, // Steuerung der Handsteuerung
        Handsteuerung_Tfz_Auswahl_Naechste = 141,
        Handsteuerung_Tfz_Auswahl_Vorherige = 142,
        Handsteuerung_Wagen_Auswahl_Naechste = 143,
        Handsteuerung_Wagen_Auswahl_Vorherige = 144,
        /// <summary>
        /// Load steps of 1 t and 10 t, loading then unloading, take 145 to 148, and the 50 t pair
        /// is appended at 149 and 150.
        /// </summary>
        Handsteuerung_Wagen_Beladen_1T = 145,
        Handsteuerung_Wagen_Beladen_10T = 146,
        Handsteuerung_Wagen_Entladen_1T = 147,
        Handsteuerung_Wagen_Entladen_10T = 148,
        Handsteuerung_Wagen_Beladen_50T = 149,
        Handsteuerung_Wagen_Entladen_50T = 150,
        Handsteuerung_Tfz_Heizung = 151,
        Handsteuerung_Wagen_Heizung = 152,

        Fuehrerstand_1 = 153,
        Fuehrerstand_2 = 154,

        /// <summary>
        /// Speed regulation mode: manual, cruise control or autopilot.
        /// </summary>
        Geschwindigkeitsregelung_Hand = 155,
        Geschwindigkeitsregelung_Tempomat = 156,
        Geschwindigkeitsregelung_Autopilot = 157,

        /// <summary>
        /// Cruise control plus steps start at 158 and the minus steps at 170 in the same order, so
        /// each Minus value is its Plus value + 12; for example, Tempomat_Plus_10Mh is 160 and
        /// Tempomat_Minus_10Mh is 172.
        /// </summary>
        Tempomat_Plus_1Kmh = 158,
        Tempomat_Plus_5Kmh = 159,
        Tempomat_Plus_10Mh = 160,
        Tempomat_Plus_20Mh = 161,
        Tempomat_Plus_30Mh = 162,
        Tempomat_Plus_40Mh = 163,
        Tempomat_Plus_60Mh = 164,
        Tempomat_Plus_80Mh = 165,
        Tempomat_Plus_100Mh = 166,
        Tempomat_Plus_120Mh = 167,
        Tempomat_Plus_160Mh = 168,
        Tempomat_Plus_200Mh = 169,
        Tempomat_Minus_1Kmh = 170,
        Tempomat_Minus_5Kmh = 171,
        Tempomat_Minus_10Mh = 172,
        Tempomat_Minus_20Mh = 173,
        Tempomat_Minus_30Mh = 174,
        Tempomat_Minus_40Mh = 175,
        Tempomat_Minus_60Mh = 176,
        Tempomat_Minus_80Mh = 177,
        Tempomat_Minus_100Mh = 178,
        Tempomat_Minus_120Mh = 179,
        Tempomat_Minus_160Mh = 180,
        Tempomat_Minus_200Mh = 181,
        Tempomat_V_Max = 182,
        /// <summary>
        /// Power has a fixed 0 at 183 and 100 at 198. Between them, plus steps of 1, 2, 5, 10, 25,
        /// 50 and 75 take 184 to 190 and the matching minus steps 191 to 197, so Minus = Plus + 7;
        /// for example, Leistung_Plus_10_Prozent is 187 and Leistung_Minus_10_Prozent is 194.
        /// </summary>
        Leistung_0_Prozent = 183,

        Leistung_Plus_1_Prozent = 184,
        Leistung_Plus_2_Prozent = 185,
        Leistung_Plus_5_Prozent = 186,
        Leistung_Plus_10_Prozent = 187,
        Leistung_Plus_25_Prozent = 188,
        Leistung_Plus_50_Prozent = 189,
        Leistung_Plus_75_Prozent = 190,
        Leistung_Minus_1_Prozent = 191,
        Leistung_Minus_2_Prozent = 192,
        Leistung_Minus_5_Prozent = 193,
        Leistung_Minus_10_Prozent = 194,
        Leistung_Minus_25_Prozent = 195,
        Leistung_Minus_50_Prozent = 196,
        Leistung_Minus_75_Prozent = 197,
        Leistung_100_Prozent = 198,

        /// <summary>
        /// Brake steps repeat the same seven sizes, with plus at 199 to 205, minus at 206 to 212
        /// and Bremse_100_Prozent at 213; there is no brake 0 value here.
        /// </summary>
        Bremse_Plus_1_Prozent = 199,
        Bremse_Plus_2_Prozent = 200,
        Bremse_Plus_5_Prozent = 201,
        Bremse_Plus_10_Prozent = 202,
        Bremse_Plus_25_Prozent = 203,
        Bremse_Plus_50_Prozent = 204,
        Bremse_Plus_75_Prozent = 205,
        Bremse_Minus_1_Prozent = 206,
        Bremse_Minus_2_Prozent = 207,
        Bremse_Minus_5_Prozent = 208,
        Bremse_Minus_10_Prozent = 209,
        Bremse_Minus_25_Prozent = 210,
        Bremse_Minus_50_Prozent = 211,
        Bremse_Minus_75_Prozent = 212,
        Bremse_100_Prozent = 213,

        /// <summary>
        /// Indusi_Frei sits at 214, apart from Fuehrerstand_Indusi_Wachsam at 61.
        /// </summary>
        Fuehrerstand_Indusi_Frei = 214,

        /// <summary>
        /// Function group navigation: next, previous, and execute.
        /// </summary>
        Fkt_Gruppe_Naechste = 215,
        Fkt_Gruppe_Vorherige = 216,
        Fkt_Gruppe_Ausführen = 217,
    }

    /// <summary>
    /// Channel a manual control device uses, as held in IHandBedienung.Kommunikation: a window's
    /// keyboard, a USB gamepad or Lokonet.
    /// </summary>
    public enum HandsteuerungsKommunikationsType
    {
        WindowsFensterTastatur = 0,
        Usb_Gamepad = 1,
        Lokonet = 2,
    }

    /// <summary>
    /// State held in VerbindungsZustand of IExtGeraetBedienung and IPcBedienung: two settled
    /// states, disconnected and connected, and two in-progress states for connecting and
    /// disconnecting.
    /// </summary>
    public enum HandsteuerungsVerbindungsZustandType
    {
        Getrennt = 0,
        Verbunden = 1,
        VerbindenLaeuft = 2,
        TrennenLaeuft = 3,
    }
}
