/*
 * Extension methods that read and change a BueEinschaltgrund treated as a byte-sized set of flags.
 * The query methods test single members or groups with a bitwise AND. AddEinschaltgrund and
 * RemoveEinschaltgrund change the caller's variable in place through a ref receiver. ToELDGString
 * turns the set into a space-separated list of member names. The Gleis1 and Gleis2 groups each
 * combine a contact member, an UeKommando member and a Fahrstrasse member.
 */
using System;

public static class BueEinschaltgrundExtension
{
    /// <summary>
    /// True for every value that differs from Aus, so any combination of reasons, even a single bit
    /// outside the named members, counts as switched on.
    /// </summary>
    public static bool IsEinschaltungBue(this BueEinschaltgrund enumvalue)
    {
        if (enumvalue != BueEinschaltgrund.Aus)
            return true;

        return false;
    }

    public static bool IsEinschaltungGleis1(this BueEinschaltgrund enumvalue)
    {
        // The mask is built by adding the three member values, which matches their bitwise OR only
        // while the members share no bits; any of them set in the input gives true.
        byte mask = (byte)BueEinschaltgrund.EinschaltungKontaktGleis1 +
                    (byte)BueEinschaltgrund.UeKommandoGleis1 +
                    (byte)BueEinschaltgrund.FahrstrasseGleis1;

        byte actualValue = (byte)enumvalue;
        if ((actualValue & mask) != 0)
        {
            return true;
        }
        return false;
    }

    public static bool IsEinschaltungGleis2(this BueEinschaltgrund enumvalue)
    {
        // Same test as IsEinschaltungGleis1, using the three Gleis2 members.
        byte mask = (byte)BueEinschaltgrund.EinschaltungKontaktGleis2 +
                    (byte)BueEinschaltgrund.UeKommandoGleis2 +
                    (byte)BueEinschaltgrund.FahrstrasseGleis2;

        byte actualValue = (byte)enumvalue;
        if ((actualValue & mask) != 0)
        {
            return true;
        }
        return false;
    }

    public static bool IsUeKommandoGleis1(this BueEinschaltgrund enumvalue)
    {
        if ((enumvalue & BueEinschaltgrund.UeKommandoGleis1) != 0)
        {
            return true;
        }
        return false;
    }

    public static bool IsUeKommandoGleis2(this BueEinschaltgrund enumvalue)
    {
        if ((enumvalue & BueEinschaltgrund.UeKommandoGleis2) != 0)
        {
            return true;
        }
        return false;

    }

    public static bool IsNotEinschaltung(this BueEinschaltgrund enumvalue)
    {
        if ((enumvalue & BueEinschaltgrund.NotEinschaltung) != 0)
        {
            return true;
        }
        return false;

    }

    public static bool IsDauerEinschaltung(this BueEinschaltgrund enumvalue)
    {
        if ((enumvalue & BueEinschaltgrund.DauerEinschaltung) != 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The receiver is passed by ref, so the call must be made on a variable or field and changes
    /// it; bits already set stay set, so adding the same reason twice has no further effect.
    /// </summary>
    public static void AddEinschaltgrund(this ref BueEinschaltgrund actualValue, BueEinschaltgrund addValue)
    {
        byte aktualWert = (byte)actualValue;
        byte hinzufuegeWert = (byte)addValue;
        actualValue = (BueEinschaltgrund)(aktualWert | hinzufuegeWert);
    }

    public static void RemoveEinschaltgrund(this ref BueEinschaltgrund actualValue, BueEinschaltgrund removeValue)
    {
        byte aktualWert = (byte)actualValue;
        // The complement is taken on the byte value and cast back, so only the low eight bits form
        // the mask; for example, removing 0x04 from 0x05 ANDs with 0xFB and leaves 0x01. Removing
        // a reason that is not set changes nothing.
        byte entferneWert = (byte)~((byte)removeValue);
        actualValue = (BueEinschaltgrund)(aktualWert & entferneWert);
    }

    /// <summary>
    /// Appends the name of each set member in a fixed order, each followed by a space; for example,
    /// UeKommandoGleis1 together with NotEinschaltung gives "UeKommandoGleis1 NotEinschaltung".
    /// Bits not covered by these eight checks do not appear.
    /// </summary>
    public static string ToELDGString(this BueEinschaltgrund actualvalue)
    {
        string erg = string.Empty;

        if((actualvalue & BueEinschaltgrund.EinschaltungKontaktGleis1) != 0)
        {
            erg += BueEinschaltgrund.EinschaltungKontaktGleis1.ToString() + " ";

        }

        if ((actualvalue & BueEinschaltgrund.EinschaltungKontaktGleis2) != 0)
        {
            erg += BueEinschaltgrund.EinschaltungKontaktGleis2.ToString() + " ";
        }

        if ((actualvalue & BueEinschaltgrund.UeKommandoGleis1) != 0)
        {
            erg += BueEinschaltgrund.UeKommandoGleis1.ToString() + " ";
        }

        if ((actualvalue & BueEinschaltgrund.UeKommandoGleis2) != 0)
        {
            erg += BueEinschaltgrund.UeKommandoGleis2.ToString() + " ";
        }

        if ((actualvalue & BueEinschaltgrund.FahrstrasseGleis1) != 0)
        {
            erg += BueEinschaltgrund.FahrstrasseGleis1.ToString() + " ";
        }

        if ((actualvalue & BueEinschaltgrund.FahrstrasseGleis2) != 0)
        {
            erg += BueEinschaltgrund.FahrstrasseGleis2.ToString() + " ";
        }

        if ((actualvalue & BueEinschaltgrund.DauerEinschaltung) != 0)
        {
            erg += BueEinschaltgrund.DauerEinschaltung.ToString() + " ";
        }

        if ((actualvalue & BueEinschaltgrund.NotEinschaltung) != 0)
        {
            erg += BueEinschaltgrund.NotEinschaltung.ToString() + " ";
        }

        // When none of the checked members is set, the name of Aus is returned instead of an empty
        // string; otherwise the trailing space is trimmed.
        if (erg == string.Empty)
        {
            return BueEinschaltgrund.Aus.ToString();
        }
        return erg.TrimEnd();
    }
}
