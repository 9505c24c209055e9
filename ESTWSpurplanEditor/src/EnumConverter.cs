/*
 * Turns values of the interlocking interface enumerations into German display texts. Every method
 * works the same way: it takes the value's member name through ToString, compares it with a fixed
 * list of names using exact string equality, and returns the matching text. Many texts add spaces,
 * umlauts or extra wording. A name that is not in the list raises a NotImplementedException rather
 * than getting a fallback. The methods share no state and need no call order; only
 * Verwendungsrichtung builds its text from the name itself instead of from a list.
 */
using System;
using System.Collections.Generic;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Holds no fields, so one instance can serve every caller, and its methods can run in any
    /// order because each depends only on its argument. The matching is done on member names, which
    /// ties every text to the names in the ESTWStellwerk interface enumerations. If a member there
    /// is renamed, this class still compiles, but that value starts throwing here.
    /// </summary>
    public class EnumConverter
    {
        /// <summary>
        /// Builds its result from the member name rather than from a list, so it has no exception
        /// path and needs no change when members are added. A name that begins with Item loses that
        /// prefix; any other name comes back unchanged.
        /// </summary>
        public string Verwendungsrichtung(ESTWRootPrellbockgruppeEinbaurichtung enumvalue)
        {
            // For a defined member, ToString yields the member name. For a value outside the
            // defined members, it yields the number as digits, which passes through unchanged
            // because it does not begin with Item.
            string result = enumvalue.ToString();

            //Das "Item" am Anfang entfernen
            if (result.StartsWith("Item"))
            {
                // Removes as many leading characters as the prefix has, four. A member named Item1
                // would give 1, and a member named exactly Item would give an empty string.
                result = result.Remove(0, "Item".Length);
            }

            // Returns either the shortened name or the untouched name; nothing else is changed, so
            // underscores or case stay as in the enumeration.
            return result;
        }

        /// <summary>
        /// Recognises only two names, so any other member of ESTWRootStreckengruppeType, including
        /// one added later, throws. For example, Strecke_ZBZugstrassengruppe gives Zentralblock:
        /// both the Strecke_ prefix and the group suffix are dropped.
        /// </summary>
        public string EstwRootStreckengruppeType(ESTWRootStreckengruppeType enumvalue)
        {
            // Each branch calls ToString again and compares with ==. For strings, == is an
            // ordinal, case-sensitive comparison, so a name that differs only in letter case would
            // not match and would reach the exception.
            if (enumvalue.ToString() == "Strecke_ZBZugstrassengruppe")
            {
                // The abbreviation ZB is written out in full; the next branch does the same for
                // SB, which becomes Selbstblock.
                return "Zentralblock";
            }
            else if (enumvalue.ToString() == "Strecke_SBZugstrassengruppe")
            {
                return "Selbstblock";
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// Maps seven names. Most texts are the member name itself, yet each of those branches is
        /// still needed: without it, that member would throw instead of returning its name.
        /// </summary>
        public string EstwRootWeichengruppeType(ESTWRootWeichengruppeType enumvalue)
        {
            if (enumvalue.ToString() == "Weiche")
            {
                return "Weiche";
            }
            else if (enumvalue.ToString() == "Kreuzung")
            {
                return "Kreuzung";
            }
            else if (enumvalue.ToString() == "Kreuzungsweiche")
            {
                return "Kreuzungsweiche";
            }
            else if (enumvalue.ToString() == "Dreiwegeweiche")
            {
                return "Dreiwegeweiche";
            }
            else if (enumvalue.ToString() == "Schiebebuehne")
            {
                // The member name spells the umlaut as ue, and the text restores ü. Schiebebuehne
                // is the only input in this method whose output differs from its name.
                return "Schiebebühne";
            }
            else if (enumvalue.ToString() == "Drehscheibe")
            {
                return "Drehscheibe";
            }
            else if (enumvalue.ToString() == "Gleissperre")
            {
                // Gleissperre is the last of the seven names; any other group type falls through
                // to the exception.
                return "Gleissperre";
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// Maps 24 signal group names to labels by inserting spaces, spelling out terms or writing
        /// HL in mixed case. For example, KSsignal gives KS Signal, Vorsignal_am_Mast gives
        /// Vorsignal am Mast eines Hauptsignals, and HLVorsignal gives Hl Vorsignal. Each literal
        /// occurs only once and equality is exact, so the branch order never changes a result.
        /// Order only affects how many comparisons run: BUEUeberwachungssignal is reached after 24
        /// ToString calls and comparisons.
        /// </summary>
        public string EstwRootSignalgruppeType(ESTWRootSignalgruppeType enumvalue)
        {
            if (enumvalue.ToString() == "Lichtsperrsignal")
            {
                return "Lichtsperrsignal";
            }
            else if (enumvalue.ToString() == "KSsignal")
            {
                return "KS Signal";
            }
            else if (enumvalue.ToString() == "Hauptsignal")
            {
                return "Hauptsignal";
            }
            else if (enumvalue.ToString() == "Hauptsperrsignal")
            {
                return "Hauptsperrsignal";
            }
            else if (enumvalue.ToString() == "Vorsignal_am_Mast")
            {
                return "Vorsignal am Mast eines Hauptsignals";
            }
            else if (enumvalue.ToString() == "Vorsignal_alleinstehend")
            {
                return "Vorsignal alleinstehend";
            }
            else if (enumvalue.ToString() == "Zusatzlicht_VS_Wiederholer")
            {
                // The text follows meaning rather than the name's spelling:
                // Zusatzlicht_VS_Wiederholer becomes Zusatzlicht am Vorsignal, and the word
                // Wiederholer is left out.
                return "Zusatzlicht am Vorsignal";
            }
            else if (enumvalue.ToString() == "Selbstblocksignal")
            {
                return "Selbstblocksignal";
            }
            else if (enumvalue.ToString() == "Zentralblocksignal")
            {
                return "Zentralblocksignal";
            }
            else if (enumvalue.ToString() == "Gleiswechselanzeiger")
            {
                return "Gleiswechselanzeiger";
            }
            else if (enumvalue.ToString() == "Ersatzsignal")
            {
                return "Ersatzsignal";
            }
            else if (enumvalue.ToString() == "Vorsichtsignal")
            {
                return "Vorsichtsignal";
            }
            else if (enumvalue.ToString() == "GeschwindigkeitsHauptanzeiger")
            {
                return "Geschwindigkeits Hauptanzeiger";
            }
            else if (enumvalue.ToString() == "GeschwindigkeitsVoranzeiger")
            {
                return "Geschwindigkeits Voranzeiger";
            }
            else if (enumvalue.ToString() == "Abfahrauftragsanzeiger")
            {
                return "Abfahrauftrags Anzeiger";
            }
            else if (enumvalue.ToString() == "Zugdeckungssignal")
            {
                return "Zugdeckungssignal";
            }
            else if (enumvalue.ToString() == "Wartezeichen")
            {
                return "Wartezeichen";
            }
            else if (enumvalue.ToString() == "Abdruecksignal")
            {
                // As with Schiebebuehne, the ue in the member name becomes ü in the text, giving
                // Abdrücksignal.
                return "Abdrücksignal";
            }
            else if (enumvalue.ToString() == "KSVorsignal")
            {
                return "KS Vorsignal";
            }
            else if (enumvalue.ToString() == "HLSignal")
            {
                // HL in the member name becomes Hl in the text, so searching the displayed output
                // for the member name's spelling will not find this label.
                return "Hl Signal";
            }
            else if (enumvalue.ToString() == "HLVorsignal")
            {
                return "Hl Vorsignal";
            }
            else if (enumvalue.ToString() == "Richtungsanzeiger")
            {
                return "Richtungsanzeiger";
            }
            else if (enumvalue.ToString() == "Richtungsvoranzeiger")
            {
                return "Richtungsvoranzeiger";
            }
            else if (enumvalue.ToString() == "BUEUeberwachungssignal")
            {
                // Here the ue is kept and the text stays BUE Ueberwachungssignal, so the spelling
                // differs from the umlaut handling in the Abdruecksignal branch above.
                return "BUE Ueberwachungssignal";
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// Several member names carry a Fahrstrasse_ prefix that the text drops. For example,
        /// Fahrstrasse_DWeg becomes Durchrutschweg and Fahrstrasse_Elok_Schutz becomes Elok Schutz.
        /// Names without the prefix, such as Rangierstrasse and Zugstrasse, come back unchanged.
        /// Seven names are known, and any other value throws.
        /// </summary>
        public string EstwRootFahrstrassengruppeType(ESTWRootFahrstrassengruppeType enumvalue)
        {
            if (enumvalue.ToString() == "Fahrstrasse_Deckungssignal")
            {
                return "Deckungssignal";
            }
            else if (enumvalue.ToString() == "Rangierstrasse")
            {
                return "Rangierstrasse";
            }
            else if (enumvalue.ToString() == "Fahrstrasse_Elok_Schutz")
            {
                return "Elok Schutz";
            }
            else if (enumvalue.ToString() == "Fahrstrasse_Mittelweichenstart")
            {
                return "Mittelweichenstart";
            }
            else if (enumvalue.ToString() == "Fahrstrasse_DWeg")
            {
                return "Durchrutschweg";
            }
            else if (enumvalue.ToString() == "Zugstrasse")
            {
                return "Zugstrasse";
            }
            else if (enumvalue.ToString() == "Stellwerksuebergang")
            {
                // Stellwerksuebergang gets its umlaut as Stellwerksübergang, following the same
                // ue-to-ü rewrite used for the signal and turnout names.
                return "Stellwerksübergang";
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// Takes a SwitchState value even though the method name refers to a different type. The
        /// four Umschalter positions are spelled out, so Umschalter_Pos3 gives Umschalter in
        /// Position 3. Impulsausgabe, AUS and Undefined come back as their own names.
        /// </summary>
        public string EstwRootRangierstrasseSchaltmittelStellenZustand(SwitchState enumvalue)
        {
            if (enumvalue.ToString() == "Umschalter_Pos1")
            {
                return "Umschalter in Position 1";
            }
            else if (enumvalue.ToString() == "Umschalter_Pos2")
            {
                return "Umschalter in Position 2";
            }
            else if (enumvalue.ToString() == "Umschalter_Pos3")
            {
                return "Umschalter in Position 3";
            }
            else if (enumvalue.ToString() == "Umschalter_Pos4")
            {
                return "Umschalter in Position 4";
            }
            else if (enumvalue.ToString() == "Impulsausgabe")
            {
                return "Impulsausgabe";
            }
            else if (enumvalue.ToString() == "AUS")
            {
                return "AUS";
            }
            else if (enumvalue.ToString() == "Undefined")
            {
                // Undefined is returned in English as it stands, whereas the other converters turn
                // their undefined members into German wording, such as Zustand Bahnübergang
                // undefiniert or Signalbegriff undefiniert.
                return "Undefined";
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// Turns each level crossing state into a German phrase rather than a spaced name. For
        /// example, AUS gives Bahnübergang für Straßenverkehr befahrbar, and GefahrRaumFrei gives
        /// Bahnübergang gesichert und Gefahrraum frei gemeldet. The SwitchState converter maps the
        /// same name AUS to just AUS, so the text depends on which method and enum type handle the
        /// value, not on the name alone.
        /// </summary>
        public string EstwRootRangierstrasseBahnuebergangBueZustand(ESTWRootRangierstrasseBahnuebergangBUEZustand enumvalue)
        {
            if (enumvalue.ToString() == "undef")
            {
                return "Zustand Bahnübergang undefiniert";
            }
            else if (enumvalue.ToString() == "AUS")
            {
                return "Bahnübergang für Straßenverkehr befahrbar";
            }
            else if (enumvalue.ToString() == "EinfahrtSchrankenGeschlossen")
            {
                return "Bahnübergang Einfahrt Schranken geschlossen";
            }
            else if (enumvalue.ToString() == "AusfahrtSchrankenGeschlossen")
            {
                return "Bahnübergang Ausfahrt Schranken geschlossen";
            }
            else if (enumvalue.ToString() == "GefahrRaumFrei")
            {
                return "Bahnübergang gesichert und Gefahrraum frei gemeldet";
            }
            else if (enumvalue.ToString() == "Blinklicht")
            {
                return "Bahnübergang Blinklicht eingeschaltet";
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// Takes an Erlaubnistyp value. inRichtung1 and inRichtung2 are returned unchanged, and
        /// PermissionDirection_Undefined gets German text. These three names form the whole list,
        /// so every other value throws.
        /// </summary>
        public string EstwRootRangierstrasseErlaubnisErlaubnisrichtung(Erlaubnistyp enumvalue)
        {
            if (enumvalue.ToString() == "inRichtung1")
            {
                return "inRichtung1";
            }
            else if (enumvalue.ToString() == "inRichtung2")
            {
                return "inRichtung2";
            }
            else if (enumvalue.ToString() == "PermissionDirection_Undefined")
            {
                return "Erlaubnisrichtung undefiniert";
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// The longest chain in the file: it maps each signal aspect to a German description,
        /// usually followed by a hyphen and a short code. The code part often turns the underscore
        /// into a space, as SH_0 becomes SH 0, but some branches keep the name's form, such as HL_1
        /// and VE_6, and ZS_2 is written as ZS2. A name near the end, such as HL_13_ZS1, is reached
        /// only after every earlier comparison has failed, each with its own ToString call.
        /// </summary>
        public string Lichtsignalbegriff(SignalSign enumvalue)
        {
            if (enumvalue.ToString() == "undef")
            {
                return "Signalbegriff undefiniert";
            }
            else if (enumvalue.ToString() == "SH_0")
            {
                return "Rangier Halt - SH 0";
            }
            else if (enumvalue.ToString() == "SH_1")
            {
                return "Rangier Fahrterlaubnis - SH 1";
            }
            else if (enumvalue.ToString() == "SH_Kennlicht")
            {
                return "Rangier Kennlicht";
            }
            else if (enumvalue.ToString() == "KS_1")
            {
                return "Zug Fahrt - KS 1";
            }
            else if (enumvalue.ToString() == "KS_1_blinkend")
            {
                // The text names Zs3v, which the ZS_3V branch further down labels Geschwindigkeits
                // Voranzeiger, although the member name itself mentions only the blinking.
                return "Zug Fahrt mit Zs3v - KS 1 blinkend";
            }
            else if (enumvalue.ToString() == "KS_1_blinkend_Zusatzlicht_oben")
            {
                return "Vorsignal verkürzter Bremsweg Fahrt erwarten - KS 1 blinkend Zusatzlicht oben";
            }
            else if (enumvalue.ToString() == "KS_1_blinkend_Zusatzlicht_unten")
            {
                // KS_1_blinkend_Zusatzlicht_unten and KS_1_Zusatzlicht_unten get the same
                // description and differ only in the code after the hyphen. A caller that needs to
                // tell them apart must keep that suffix.
                return "Vorsignal Wiederholer Fahrt erwarten - KS 1 blinkend Zusatzlicht unten";
            }
            else if (enumvalue.ToString() == "KS_1_Zusatzlicht_oben")
            {
                return "Zug Fahrt mit Vorsignal verkürzter Bremsweg Fahrt erwarten - KS 1 Zusatzlicht oben";
            }
            else if (enumvalue.ToString() == "KS_1_Zusatzlicht_unten")
            {
                return "Vorsignal Wiederholer Fahrt erwarten - KS 1 Zusatzlicht unten";
            }
            else if (enumvalue.ToString() == "KS_2")
            {
                return "Zug Fahrt mit Halt erwarten - KS 2";
            }
            else if (enumvalue.ToString() == "KS_2_Zusatzlicht_oben")
            {
                return "Zug Fahrt mit Vorsignal verkürzter Bremsweg Halt erwarten - KS 2 Zusatzlicht oben";
            }
            else if (enumvalue.ToString() == "KS_2_Zusatzlicht_unten")
            {
                return "Vorsignal Wiederholer Halt erwarten - KS 2 Zusatzlicht unten";
            }
            else if (enumvalue.ToString() == "HP_0")
            {
                return "Zug Halt - HP 0";
            }
            else if (enumvalue.ToString() == "HP_00")
            {
                return "Zug und Rangier Halt - HP 00";
            }
            else if (enumvalue.ToString() == "HP_1")
            {
                return "Zug Fahrt - HP 1";
            }
            else if (enumvalue.ToString() == "HP_2")
            {
                return "Zug Langsamfahrt - HP 2";
            }
            else if (enumvalue.ToString() == "HP_0_SH1")
            {
                // The code part shows SH1 without a space, whereas the SH_1 branch above shows SH
                // 1, so the same aspect code appears in two spellings across the texts.
                return "Zug Halt Rangier Fahrterlaubnis - HP 0 SH1";
            }
            else if (enumvalue.ToString() == "HP_0_ZS_7")
            {
                return "Vorsichtsignal Zug Fahrt auf Sicht - HP 0 ZS 7";
            }
            else if (enumvalue.ToString() == "HP_0_ZS_1")
            {
                // Four members share this description before the hyphen: HP_0_ZS_1, ZS_1,
                // ZS_1_blinkend and HL_13_ZS1. Only the code part separates their texts.
                return "Ersatzsignal Zug Vorbeifahrt am gestörten Signal - HP 0 ZS 1";
            }
            else if (enumvalue.ToString() == "HP_Kennlicht")
            {
                return "Zug Kennlicht";
            }
            else if (enumvalue.ToString() == "ZS_1")
            {
                return "Ersatzsignal Zug Vorbeifahrt am gestörten Signal - ZS 1";
            }
            else if (enumvalue.ToString() == "ZS_1_AUS")
            {
                return "Ersatzsignal dunkel - ZS 1 dunkel";
            }
            else if (enumvalue.ToString() == "ZS_1_blinkend")
            {
                return "Ersatzsignal Zug Vorbeifahrt am gestörten Signal - ZS 1 blinkend";
            }
            else if (enumvalue.ToString() == "ZS_7")
            {
                return "Vorsichtsignal Zug Fahrt auf Sicht - ZS 7";
            }
            else if (enumvalue.ToString() == "ZS_7_AUS")
            {
                return "Vorsichtsignal dunkel - ZS 7 dunkel";
            }
            else if (enumvalue.ToString() == "VR_0")
            {
                return "Vorsignal Halt erwarten - VR 0";
            }
            else if (enumvalue.ToString() == "VR_1")
            {
                return "Vorsignal Fahrt erwarten - VR 1";
            }
            else if (enumvalue.ToString() == "VR_2")
            {
                return "Vorsignal Langsamfahrt erwarten - VR 2";
            }
            else if (enumvalue.ToString() == "VR_AUS")
            {
                // VR_AUS and VR_EIN are described as a distant signal on the mast of an HP signal
                // being dark or switched on. VR_0 to VR_2, by contrast, describe the aspect to
                // expect.
                return "Vorsignal am Mast eines HP Signals dunkel - VR dunkel";
            }
            else if (enumvalue.ToString() == "VR_EIN")
            {
                return "Vorsignal am Mast eines HP Signals eingeschaltet - VR EIN";
            }
            else if (enumvalue.ToString() == "VR_0_Zusatzlicht")
            {
                // The three Zusatzlicht variants, VR_0 to VR_2, share the words Vorsignal
                // Zusatzlicht, so their texts differ only in the code part.
                return "Vorsignal Zusatzlicht - VR 0 Zusatzlicht";
            }
            else if (enumvalue.ToString() == "VR_1_Zusatzlicht")
            {
                return "Vorsignal Zusatzlicht - VR 1 Zusatzlicht";
            }
            else if (enumvalue.ToString() == "VR_2_Zusatzlicht")
            {
                return "Vorsignal Zusatzlicht - VR 2 Zusatzlicht";
            }
            else if (enumvalue.ToString() == "ZS_6")
            {
                return "Gleiswechsel Anzeiger ins Gegengleis - ZS 6";
            }
            else if (enumvalue.ToString() == "ZS_6_AUS")
            {
                return "Gleiswechsel Anzeiger dunkel - ZS 6 dunkel";
            }
            else if (enumvalue.ToString() == "ZS_3")
            {
                return "Geschwindigkeits Anzeiger - ZS 3";
            }
            else if (enumvalue.ToString() == "ZS_3_AUS")
            {
                return "Geschwindigkeits Anzeiger dunkel - ZS 3 dunkel";
            }
            else if (enumvalue.ToString() == "ZS_3V")
            {
                return "Geschwindigkeits Voranzeiger eingeschaltet - ZS 3v";
            }
            else if (enumvalue.ToString() == "ZS_3V_AUS")
            {
                return "Geschwindigkeits Voranzeiger dunkel - ZS 3v dunkel";
            }
            else if (enumvalue.ToString() == "ZP_9")
            {
                return "Abfahrauftrag erteilt - ZP 9";
            }
            else if (enumvalue.ToString() == "ZP_9_Tueren")
            {
                // ZP_9_Tueren restores the umlaut and adds the verb, giving Auftrag Türen
                // schließen erteilt; the code part also writes Türen schließen out in full.
                return "Auftrag Türen schließen erteilt - ZP 9 Türen schließen";
            }
            else if (enumvalue.ToString() == "ZP_9_AUS")
            {
                return "Abfahrauftrag dunkel - ZP 9 dunkel";
            }
            else if (enumvalue.ToString() == "RA_11_SH1")
            {
                // RA_11_SH1 and RA_12 both read Wartezeichen Rangier Fahrterlaubnis, and only the
                // code after the hyphen tells them apart. RA_11 alone reads Rangier Halt.
                return "Wartezeichen Rangier Fahrterlaubnis - RA 11 SH1";
            }
            else if (enumvalue.ToString() == "RA_11")
            {
                return "Wartezeichen Rangier Halt - RA 11";
            }
            else if (enumvalue.ToString() == "RA_12")
            {
                return "Wartezeichen Rangier Fahrterlaubnis - RA 12";
            }
            else if (enumvalue.ToString() == "RA_6")
            {
                return "Abdrücksignal Abdrücken verboten - RA 6";
            }
            else if (enumvalue.ToString() == "RA_7")
            {
                return "Abdrücksignal Langsam abdrücken - RA 7";
            }
            else if (enumvalue.ToString() == "VR_Kennlicht")
            {
                return "Vorsignal betrieblich abgeschaltet - VR Kennlicht";
            }
            else if (enumvalue.ToString() == "ZS_2")
            {
                return "Richtungsanzeiger - ZS2";
            }
            else if (enumvalue.ToString() == "ZS_2_AUS")
            {
                return "Richtungsanzeiger dunkel - ZS2 dunkel";
            }
            else if (enumvalue.ToString() == "ZS_2V")
            {
                return "Richtungs Voranzeiger - ZS2V";
            }
            else if (enumvalue.ToString() == "ZS_2V_AUS")
            {
                return "Richtungs Voranzeiger dunkel - ZS2V dunkel";
            }
            else if (enumvalue.ToString() == "BUE_0")
            {
                // Like undef, SH_Kennlicht and HP_Kennlicht, BUE_0 and BUE_1 are returned without
                // a hyphen and code part; VR_Kennlicht, by contrast, does have one.
                return "BUE nicht gesichert";
            }
            else if (enumvalue.ToString() == "BUE_1")
            {
                return "BUE gesichert";
            }
            else if (enumvalue.ToString() == "VE_6")
            {
                return "Wartezeichen Rangier Vorrücken - VE_6";
            }
            else if (enumvalue.ToString() == "HL_1")
            {
                // From HL_1 on, each text gives the speed to run at and the one to expect, in km/h
                // as written in the literal. For example, HL_11 gives Fahrt mit 100 km/h und Halt
                // erwarten. The code part keeps the member name's underscores.
                return "Freie Fahrt - HL_1";
            }
            else if (enumvalue.ToString() == "HL_2")
            {
                return "Fahrt mit 100 km/h und Freie Fahrt erwarten - HL_2";
            }
            else if (enumvalue.ToString() == "HL_3A")
            {
                return "Fahrt mit 40 km/h und Freie Fahrt erwarten - HL_3A";
            }
            else if (enumvalue.ToString() == "HL_3B")
            {
                return "Fahrt mit 60 km/h und Freie Fahrt erwarten - HL_3B";
            }
            else if (enumvalue.ToString() == "HL_4")
            {
                return "Freie Fahrt und Fahrt mit 100 km/h erwarten - HL_4";
            }
            else if (enumvalue.ToString() == "HL_5")
            {
                return "Fahrt mit 100 km/h und Fahrt mit 100 km/h erwarten - HL_5";
            }
            else if (enumvalue.ToString() == "HL_6A")
            {
                return "Fahrt mit 40 km/h und Fahrt mit 100 km/h erwarten - HL_6A";
            }
            else if (enumvalue.ToString() == "HL_6B")
            {
                return "Fahrt mit 60 km/h und Fahrt mit 100 km/h erwarten - HL_6B";
            }
            else if (enumvalue.ToString() == "HL_7")
            {
                return "Freie Fahrt und Fahrt mit 40 oder 60 km/h erwarten - HL_7";
            }
            else if (enumvalue.ToString() == "HL_8")
            {
                return "Fahrt mit 100 km/h und Fahrt mit 40 oder 60 km/h erwarten - HL_8";
            }
            else if (enumvalue.ToString() == "HL_9A")
            {
                return "Fahrt mit 40 km/h und Fahrt mit 40 oder 60 km/h erwarten - HL_9A";
            }
            else if (enumvalue.ToString() == "HL_9B")
            {
                return "Fahrt mit 60 km/h und Fahrt mit 40 oder 60 km/h erwarten - HL_9B";
            }
            else if (enumvalue.ToString() == "HL_10")
            {
                return "Halt erwarten - HL_10";
            }
            else if (enumvalue.ToString() == "HL_11")
            {
                return "Fahrt mit 100 km/h und Halt erwarten - HL_11";
            }
            else if (enumvalue.ToString() == "HL_12A")
            {
                return "Fahrt mit 40 km/h und Halt erwarten - HL_12A";
            }
            else if (enumvalue.ToString() == "HL_12B")
            {
                return "Fahrt mit 60 km/h und Halt erwarten - HL_12B";
            }
            else if (enumvalue.ToString() == "HL_13")
            {
                return "Halt - HL_13";
            }
            else if (enumvalue.ToString() == "HL_13_RA12")
            {
                // HL_13_RA12 reuses the wording of HP_0_SH1, Zug Halt Rangier Fahrterlaubnis, with
                // its own code part after the hyphen.
                return "Zug Halt Rangier Fahrterlaubnis - HL_13_RA12";
            }
            else if (enumvalue.ToString() == "HL_13_ZS1")
            {
                return "Ersatzsignal Zug Vorbeifahrt am gestörten Signal - HL_13_ZS1";
            }
            else
                throw new NotImplementedException();
        }

        /// <summary>
        /// Most position texts copy the member name. Some turn underscores into spaces and others
        /// keep them: Kreuzung_Diagonal becomes Kreuzung Diagonal, while KreuzungCD_B_Stellung1 is
        /// returned as it is. undef becomes Weichenlage undefiniert, and Umstellen_Laeuft becomes
        /// Umstellen Läuft with the umlaut restored.
        /// </summary>
        public string EstwRootWeichengruppeVorzugslage(ESTWRootWeichengruppeVorzugslage enumvalue)
        {
            if (enumvalue.ToString() == "Rechtslage")
            {
                return "Rechtslage";
            }
            else if (enumvalue.ToString() == "Linkslage")
            {
                return "Linkslage";
            }
            else if (enumvalue.ToString() == "Mittellage")
            {
                return "Mittellage";
            }
            else if (enumvalue.ToString() == "Kreuzung_Diagonal")
            {
                return "Kreuzung Diagonal";
            }
            else if (enumvalue.ToString() == "Kreuzung_Abzweig")
            {
                return "Kreuzung Abzweig";
            }
            else if (enumvalue.ToString() == "KreuzungCD_B_Stellung1")
            {
                return "KreuzungCD_B_Stellung1";
            }
            else if (enumvalue.ToString() == "KreuzungCD_B_Stellung4")
            {
                return "KreuzungCD_B_Stellung4";
            }
            else if (enumvalue.ToString() == "KreuzungAB_A_Stellung2")
            {
                return "KreuzungAB_A_Stellung2";
            }
            else if (enumvalue.ToString() == "KreuzungAB_A_Stellung3")
            {
                return "KreuzungAB_A_Stellung3";
            }
            else if (enumvalue.ToString() == "Transportschutz")
            {
                return "Transportschutz";
            }
            else if (enumvalue.ToString() == "Aufgefahren")
            {
                return "Aufgefahren";
            }
            else if (enumvalue.ToString() == "Keine_Vorzugslage")
            {
                return "Keine Vorzugslage";
            }
            else if (enumvalue.ToString() == "undef")
            {
                return "Weichenlage undefiniert";
            }
            else if (enumvalue.ToString() == "Umstellen_Laeuft")
            {
                return "Umstellen Läuft";
            }
            else if (enumvalue.ToString() == "Verfahrposition1")
            {
                // Verfahrposition1 through Verfahrposition48 each get a space before the number;
                // for example, Verfahrposition12 gives Verfahrposition 12. Any Verfahrposition
                // name without its own branch falls through to the exception.
                return "Verfahrposition 1";
            }
            else if (enumvalue.ToString() == "Verfahrposition2")
            {
                return "Verfahrposition 2";
            }
            else if (enumvalue.ToString() == "Verfahrposition3")
            {
                return "Verfahrposition 3";
            }
            else if (enumvalue.ToString() == "Verfahrposition4")
            {
                return "Verfahrposition 4";
            }
            else if (enumvalue.ToString() == "Verfahrposition5")
            {
                return "Verfahrposition 5";
            }
            else if (enumvalue.ToString() == "Verfahrposition6")
            {
                return "Verfahrposition 6";
            }
            else if (enumvalue.ToString() == "Verfahrposition7")
            {
                return "Verfahrposition 7";
            }
            else if (enumvalue.ToString() == "Verfahrposition8")
            {
                return "Verfahrposition 8";
            }
            else if (enumvalue.ToString() == "Verfahrposition9")
            {
                return "Verfahrposition 9";
            }
            else if (enumvalue.ToString() == "Verfahrposition10")
            {
                return "Verfahrposition 10";
            }
            else if (enumvalue.ToString() == "Verfahrposition11")
            {
                return "Verfahrposition 11";
            }
            else if (enumvalue.ToString() == "Verfahrposition12")
            {
                return "Verfahrposition 12";
            }
            else if (enumvalue.ToString() == "Verfahrposition13")
            {
                return "Verfahrposition 13";
            }
            else if (enumvalue.ToString() == "Verfahrposition14")
            {
                return "Verfahrposition 14";
            }
            else if (enumvalue.ToString() == "Verfahrposition15")
            {
                return "Verfahrposition 15";
            }
            else if (enumvalue.ToString() == "Verfahrposition16")
            {
                return "Verfahrposition 16";
            }
            else if (enumvalue.ToString() == "Verfahrposition17")
            {
                return "Verfahrposition 17";
            }
            else if (enumvalue.ToString() == "Verfahrposition18")
            {
                return "Verfahrposition 18";
            }
            else if (enumvalue.ToString() == "Verfahrposition19")
            {
                return "Verfahrposition 19";
            }
            else if (enumvalue.ToString() == "Verfahrposition20")
            {
                return "Verfahrposition 20";
            }
            else if (enumvalue.ToString() == "Verfahrposition21")
            {
                return "Verfahrposition 21";
            }
            else if (enumvalue.ToString() == "Verfahrposition22")
            {
                return "Verfahrposition 22";
            }
            else if (enumvalue.ToString() == "Verfahrposition23")
            {
                return "Verfahrposition 23";
            }
            else if (enumvalue.ToString() == "Verfahrposition24")
            {
                return "Verfahrposition 24";
            }
            else if (enumvalue.ToString() == "Verfahrposition25")
            {
                return "Verfahrposition 25";
            }
            else if (enumvalue.ToString() == "Verfahrposition26")
            {
                return "Verfahrposition 26";
            }
            else if (enumvalue.ToString() == "Verfahrposition27")
            {
                return "Verfahrposition 27";
            }
            else if (enumvalue.ToString() == "Verfahrposition28")
            {
                return "Verfahrposition 28";
            }
            else if (enumvalue.ToString() == "Verfahrposition29")
            {
                return "Verfahrposition 29";
            }
            else if (enumvalue.ToString() == "Verfahrposition30")
            {
                return "Verfahrposition 30";
            }
            else if (enumvalue.ToString() == "Verfahrposition31")
            {
                return "Verfahrposition 31";
            }
            else if (enumvalue.ToString() == "Verfahrposition32")
            {
                return "Verfahrposition 32";
            }
            else if (enumvalue.ToString() == "Verfahrposition33")
            {
                return "Verfahrposition 33";
            }
            else if (enumvalue.ToString() == "Verfahrposition34")
            {
                return "Verfahrposition 34";
            }
            else if (enumvalue.ToString() == "Verfahrposition35")
            {
                return "Verfahrposition 35";
            }
            else if (enumvalue.ToString() == "Verfahrposition36")
            {
                return "Verfahrposition 36";
            }
            else if (enumvalue.ToString() == "Verfahrposition37")
            {
                return "Verfahrposition 37";
            }
            else if (enumvalue.ToString() == "Verfahrposition38")
            {
                return "Verfahrposition 38";
            }
            else if (enumvalue.ToString() == "Verfahrposition39")
            {
                return "Verfahrposition 39";
            }
            else if (enumvalue.ToString() == "Verfahrposition40")
            {
                return "Verfahrposition 40";
            }
            else if (enumvalue.ToString() == "Verfahrposition41")
            {
                return "Verfahrposition 41";
            }
            else if (enumvalue.ToString() == "Verfahrposition42")
            {
                return "Verfahrposition 42";
            }
            else if (enumvalue.ToString() == "Verfahrposition43")
            {
                return "Verfahrposition 43";
            }
            else if (enumvalue.ToString() == "Verfahrposition44")
            {
                return "Verfahrposition 44";
            }
            else if (enumvalue.ToString() == "Verfahrposition45")
            {
                return "Verfahrposition 45";
            }
            else if (enumvalue.ToString() == "Verfahrposition46")
            {
                return "Verfahrposition 46";
            }
            else if (enumvalue.ToString() == "Verfahrposition47")
            {
                return "Verfahrposition 47";
            }
            else if (enumvalue.ToString() == "Verfahrposition48")
            {
                return "Verfahrposition 48";
            }
            else if (enumvalue.ToString() == "GS_aufgelegt")
            {
                // GS_aufgelegt is only reached after 62 failed comparisons. Its text spells GS out
                // as Gleissperre, the same word the group type converter returns for the
                // Gleissperre member.
                return "Gleissperre aufgelegt";
            }
            else if (enumvalue.ToString() == "GS_abgelegt")
            {
                // This is the last branch: any Vorzugslage value whose name is not among the 64
                // tested here reaches the NotImplementedException.
                return "Gleissperre abgelegt";
            }
            else
                throw new NotImplementedException();
        }
    }
}
