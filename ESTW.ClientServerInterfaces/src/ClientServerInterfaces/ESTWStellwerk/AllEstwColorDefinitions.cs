/*
 * Defines a fixed palette of named System.Drawing colors for the interlocking display and
 * translates between those colors and their names. IsEstwAllColorDefinitionsColor checks
 * membership either by value or by name; the value check goes through EstwColor, and its Color
 * overload wraps the color first. GetName turns a color into its name, and GetColorFromName turns
 * a name back into a color. The name strings that the string overload and GetColorFromName accept
 * are exactly the ones GetName returns, so a palette color's name maps back to a color with the
 * same value. All fields are static readonly, and no mutable state is shared.
 */
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public static class AllEstwColorDefinitions
    {
        /// <summary>
        /// Holds the same value as BlackColor, and because it is tested first, GetName reports
        /// black as BackgroundColor.
        /// </summary>
        public static readonly Color BackgroundColor = Color.Black;

        public static readonly Color ArrangeRailway = Color.FromArgb(255, 20, 185, 255);

        /// <summary>
        /// Has the same ARGB components as ArgbGreen; CompleteRailway is tested earlier, so GetName
        /// names that green "CompleteRailway".
        /// </summary>
        public static readonly Color CompleteRailway = Color.FromArgb(255, 8, 255, 0);

        /// <summary>
        /// TextColor, WhiteColor and SelectColor all hold Color.White; GetName reports white as
        /// TextColor because that test comes first.
        /// </summary>
        public static readonly Color TextColor = Color.White;

        public static readonly Color WhiteColor = Color.White;

        public static readonly Color BlackColor = Color.Black;

        public static readonly Color RedColor = Color.Red;

        public static readonly Color OrangeColor = Color.Orange;

        public static readonly Color GrayColor = Color.FromArgb(255, 185, 185, 185);

        /// <summary>
        /// Has the same components as ArgbYellow, so GetName names that yellow YellowColor.
        /// </summary>
        public static readonly Color YellowColor = Color.FromArgb(255, 255, 245, 0);

        public static readonly Color TransparentColor = Color.Transparent;

        /// <summary>
        /// Initialised from WhiteColor, so declaration order matters: static initializers run top
        /// to bottom, and WhiteColor is already set when this line runs.
        /// </summary>
        public static readonly Color SelectColor = WhiteColor;

        /// <summary>
        /// The Argb* fields are built with FromArgb rather than taken from named colors. Their
        /// string forms are spelled "ARGBWhite", "ARGBBlack" and so on in GetName and in the string
        /// lookups, not as the field names.
        /// </summary>
        public static readonly Color ArgbWhite = Color.FromArgb(255, 255, 255, 255);

        public static readonly Color ArgbBlack = Color.FromArgb(255, 0, 0, 0);

        public static readonly Color ArgbRed = Color.FromArgb(255, 255, 0, 0);

        public static readonly Color ArgbYellow = Color.FromArgb(255, 255, 245, 0);

        public static readonly Color ArgbGreen = Color.FromArgb(255, 8, 255, 0);

        /// <summary>
        /// Alpha 0 makes this color fully transparent; it is still a separate palette entry from
        /// TransparentColor and has its own name.
        /// </summary>
        public static readonly Color ArgbTransparent = Color.FromArgb(0, 0, 128, 128);

        /// <summary>
        /// Its string form is "KFGray", not the field name.
        /// </summary>
        public static readonly Color KfGray = Color.FromArgb(255, 80, 80, 80);

        /// <summary>
        /// Tests the value against each palette field in turn and returns true on the first match,
        /// or false if none match; the result depends on EstwColor.Equals comparing against a
        /// Color.
        /// </summary>
        public static bool IsEstwAllColorDefinitionsColor(EstwColor color)
        {
            if (color.Equals(BackgroundColor))
            {
                return true;
            }
            if (color.Equals(ArrangeRailway))
            {
                return true;
            }
            if (color.Equals(CompleteRailway))
            {
                return true;
            }
            if (color.Equals(TextColor))
            {
                return true;
            }
            if (color.Equals(WhiteColor))
            {
                return true;
            }
            if (color.Equals(BlackColor))
            {
                return true;
            }
            if (color.Equals(RedColor))
            {
                return true;
            }
            if (color.Equals(OrangeColor))
            {
                return true;
            }
            if (color.Equals(YellowColor))
            {
                return true;
            }
            if (color.Equals(TransparentColor))
            {
                return true;
            }
            if (color.Equals(SelectColor))
            {
                return true;
            }
            if (color.Equals(GrayColor))
            {
                return true;
            }
            if (color.Equals(KfGray))
            {
                return true;
            }
            if (color.Equals(ArgbBlack))
            {
                return true;
            }
            if (color.Equals(ArgbWhite))
            {
                return true;
            }
            if (color.Equals(ArgbRed))
            {
                return true;
            }
            if (color.Equals(ArgbYellow))
            {
                return true;
            }
            if (color.Equals(ArgbGreen))
            {
                return true;
            }
            if (color.Equals(ArgbTransparent))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the name of the first palette field that matches in this order, so among
        /// duplicate values the earlier field wins; for example, Color.White yields "TextColor". A
        /// palette color is walked through twice, once by the membership guard and once here.
        /// Colors outside the palette fall back to the EstwColor's own ToString text.
        /// </summary>
        public static string GetName(EstwColor color)
        {
            if (IsEstwAllColorDefinitionsColor(color))
            {
                if (color.Equals(BackgroundColor))
                {
                    return nameof(BackgroundColor);
                }
                if (color.Equals(ArrangeRailway))
                {
                    return nameof(ArrangeRailway);
                }
                if (color.Equals(CompleteRailway))
                {
                    return nameof(CompleteRailway);
                }
                if (color.Equals(TextColor))
                {
                    return nameof(TextColor);
                }
                if (color.Equals(WhiteColor))
                {
                    return nameof(WhiteColor);
                }
                if (color.Equals(BlackColor))
                {
                    return nameof(BlackColor);
                }
                if (color.Equals(RedColor))
                {
                    return nameof(RedColor);
                }
                if (color.Equals(OrangeColor))
                {
                    return nameof(OrangeColor);
                }
                if (color.Equals(YellowColor))
                {
                    return nameof(YellowColor);
                }
                if (color.Equals(TransparentColor))
                {
                    return nameof(TransparentColor);
                }
                if (color.Equals(SelectColor))
                {
                    return nameof(SelectColor);
                }
                if (color.Equals(GrayColor))
                {
                    return nameof(GrayColor);
                }
                if (color.Equals(KfGray))
                {
                    // KfGray and the Argb* entries are returned in this capitalised spelling,
                    // which is what the string overload and GetColorFromName expect.
                    return "KFGray";
                }
                if (color.Equals(ArgbBlack))
                {
                    return "ARGBBlack";
                }
                if (color.Equals(ArgbWhite))
                {
                    return "ARGBWhite";
                }
                if (color.Equals(ArgbRed))
                {
                    return "ARGBRed";
                }
                if (color.Equals(ArgbYellow))
                {
                    return "ARGBYellow";
                }
                if (color.Equals(ArgbGreen))
                {
                    return "ARGBGreen";
                }
                if (color.Equals(ArgbTransparent))
                {
                    return "ARGBTransparent";
                }
            }
            return color.ToString();
        }

        /// <summary>
        /// Wraps the Color in an EstwColor so that both overloads share one comparison list.
        /// </summary>
        public static bool IsEstwAllColorDefinitionsColor(Color color)
        {
            return IsEstwAllColorDefinitionsColor(new EstwColor(color));
        }

        /// <summary>
        /// Compares the name with the ordinal, case-sensitive string.Equals against the names
        /// GetName produces. A null name throws, because Equals is called on it.
        /// </summary>
        public static bool IsEstwAllColorDefinitionsColor(string colorName)
        {
            if (colorName.Equals("BackgroundColor"))
            {
                return true;
            }
            if (colorName.Equals("ArrangeRailway"))
            {
                return true;
            }
            if (colorName.Equals("CompleteRailway"))
            {
                return true;
            }
            if (colorName.Equals("TextColor"))
            {
                return true;
            }
            if (colorName.Equals("WhiteColor"))
            {
                return true;
            }
            if (colorName.Equals("BlackColor"))
            {
                return true;
            }
            if (colorName.Equals("RedColor"))
            {
                return true;
            }
            if (colorName.Equals("OrangeColor"))
            {
                return true;
            }
            if (colorName.Equals("YellowColor"))
            {
                return true;
            }
            if (colorName.Equals("TransparentColor"))
            {
                return true;
            }
            if (colorName.Equals("SelectColor"))
            {
                return true;
            }
            if (colorName.Equals("GrayColor"))
            {
                return true;
            }
            if (colorName.Equals("KFGray"))
            {
                return true;
            }
            if (colorName.Equals("ARGBBlack"))
            {
                return true;
            }
            if (colorName.Equals("ARGBWhite"))
            {
                return true;
            }
            if (colorName.Equals("ARGBRed"))
            {
                return true;
            }
            if (colorName.Equals("ARGBYellow"))
            {
                return true;
            }
            if (colorName.Equals("ARGBGreen"))
            {
                return true;
            }
            if (colorName.Equals("ARGBTransparent"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reverses GetName for palette names by returning the matching static field. An unknown
        /// name gives default(Color) instead of an exception, so callers that must tell the two
        /// apart can call IsEstwAllColorDefinitionsColor(string) first. The test order differs from
        /// the other methods, which does not change any result because every name is distinct; a
        /// null name throws.
        /// </summary>
        public static Color GetColorFromName(string colorName)
        {
            if (colorName.Equals("BackgroundColor"))
            {
                return BackgroundColor;
            }
            if (colorName.Equals("ArrangeRailway"))
            {
                return ArrangeRailway;
            }
            if (colorName.Equals("CompleteRailway"))
            {
                return CompleteRailway;
            }
            if (colorName.Equals("TextColor"))
            {
                return TextColor;
            }
            if (colorName.Equals("WhiteColor"))
            {
                return WhiteColor;
            }
            if (colorName.Equals("BlackColor"))
            {
                return BlackColor;
            }
            if (colorName.Equals("RedColor"))
            {
                return RedColor;
            }
            if (colorName.Equals("YellowColor"))
            {
                return YellowColor;
            }
            if (colorName.Equals("TransparentColor"))
            {
                return TransparentColor;
            }
            if (colorName.Equals("SelectColor"))
            {
                return SelectColor;
            }
            if (colorName.Equals("GrayColor"))
            {
                return GrayColor;
            }
            if (colorName.Equals("KFGray"))
            {
                return KfGray;
            }
            if (colorName.Equals("ARGBBlack"))
            {
                return ArgbBlack;
            }
            if (colorName.Equals("ARGBWhite"))
            {
                return ArgbWhite;
            }
            if (colorName.Equals("ARGBRed"))
            {
                return ArgbRed;
            }
            if (colorName.Equals("ARGBYellow"))
            {
                return ArgbYellow;
            }
            if (colorName.Equals("ARGBGreen"))
            {
                return ArgbGreen;
            }
            if (colorName.Equals("ARGBTransparent"))
            {
                return ArgbTransparent;
            }
            if (colorName.Equals("OrangeColor"))
            {
                return OrangeColor;
            }
            return default(Color);
        }
    }
}
