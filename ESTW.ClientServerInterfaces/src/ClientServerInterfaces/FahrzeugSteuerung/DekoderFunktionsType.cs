/*
 * Enumerates decoder functions such as lights, sounds and crane movements as serializable int
 * values, numbered by position from Rauch = 0 to SoundHeckklappeAufZu = 53. No member has an
 * explicit value, so inserting or reordering one renumbers every member after it, and any stored
 * or sent number would then mean a different function.
 */
using System;

using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization.Formatters.Binary;

namespace ESTW.ClientServerInterfaces.FahrzeugSteuerung
{
    [Serializable()]
    public  enum DekoderFunktionsType
    {
        Rauch,
        Fahrwerksbeleuchtung,

        FunkenSpruehen,
        FunkenFlugKamin,

        Torpedopfanne_drehen,
        Torpedopfanne_gluehen,

        Brammenwagen_gluehen,

        Zugbeleuchtung,

        Dampf_abblasen,

        Pantograph_Feuerwerk,

        Feuerbuechsen_flackern,

        Rauchkammer_offen,
        Kohleschaufeln,
        Blinklicht,
        Sanden,

        Arbeitsbuehne_Heben,
        Arbeitsbuehne_Senken,
        Arbeitsbuehne_Laengs,
        Arbeitsbuehne_Quer,

        Kranarm_Heben,
        Kranarm_Senken,

        Kranseil_Heben,
        Kranseil_Senken,
        Kran_DrehenRechts,
        Kran_DrehenLinks,

        Kranarbeitslicht,

        Kamera,

        Schneeschleuder,
        Staubsauger,

        Schienen_schleifen,
        Oberleitung_schleifen,
        Stromabnehmer_unten_oben,
        Stromabnehmer_EIN_AUS,
        Kupplung1_offen_geschlossen,
        Kupplung2_offen_geschlossen,
        Propeller_Schienenzepelin,

        Fahrlicht_EIN_AUS,

        Zugschluss1,
        Zugschluss2,
        Rangiergang,
        /// <summary>
        /// KeineFunktion sits at 40, not 0, so an unset field of this type reads as Rauch, not
        /// KeineFunktion.
        /// </summary>
        KeineFunktion,
        LichtFuehrerstand1,
        LichtFuehrerstand2,
        Zugschluss1AUS,
        Zugschluss2AUS,
        SoundOnOff,
        MakrofonKurz,
        MakrofonMittel,
        MakrofonDoppelt,
        MakrofonLang,
        SoundMotorFehlstart,
        SoundKurvenQuietschen,
        SoundTuerAufZu,
        SoundHeckklappeAufZu
    }
}
