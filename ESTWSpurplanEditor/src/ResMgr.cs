namespace ESTWSpurplanEditor
{
    using System;
    using System.Resources;
    using System.Reflection;
    using System.Collections;
    using System.Threading;
    using System.Text;

    /// <summary>
    /// Provides properties for accessing to resources.
    /// </summary>
    public class ResMgr
    {
        /// <summary>
        /// Returns localized string, or null if the localization is not available.
        /// </summary>
        public static string GetString(string resourceName)
        {
            //... Get strings from the calling assembly.
            Assembly assembly = Assembly.GetCallingAssembly();

            // A resource that exists but is not a string makes this cast throw
            // InvalidCastException; a missing resource gives null, which passes through the
            // unquoting unchanged.
            string ret = (string)GetObject(assembly, resourceName, "strings");
            ret = ToUnquotedString(ret);

            return ret;
        }

        /// <summary>
        /// Replaces quoted strings such as "\r" with unquoted strings such as "\r"
        /// </summary>
        public static string ToUnquotedString(string quotedString)
        {
            // Text without a backslash cannot hold an escape sequence, so it is returned as is,
            // with no copy.
            if (quotedString == null || quotedString.IndexOf('\\') == -1)
            {
                //... No slashes, so no need to convert anything
                return quotedString;
            }
            else
            {
                StringBuilder sb = new StringBuilder(quotedString.Length);

                int cursor = 0;
                int endPos = quotedString.Length;
                while (cursor < endPos)
                {
                    char c = quotedString[cursor];

                    // A backslash in the last position has no following character, so it falls
                    // through and is copied literally.
                    if (c == '\\' && cursor + 1 < quotedString.Length)
                    {
                        // Handle cases of "\r", "\n", "\t", "\v", "\f", "\b", "\a", "\e"
                        char[] seq2 = new char[] { (char)quotedString[cursor], (char)quotedString[cursor + 1] };
                        if (IsEscapeSequence(seq2))
                        {
                            sb.Append(ToEscapeSequence(seq2)[0]);
                            cursor = cursor + 2;
                            continue;
                        }

                        // Handle cases of "\uNNNN"
                        if (cursor + 5 < quotedString.Length)
                        {
                            char[] seq6 = new char[] { (char)quotedString[cursor], (char)quotedString[cursor + 1], (char)quotedString[cursor + 2], (char)quotedString[cursor + 3], (char)quotedString[cursor + 4], (char)quotedString[cursor + 5] };
                            if (IsEscapeSequence(seq6))
                            {
                                sb.Append(ToEscapeSequence(seq6)[0]);
                                cursor = cursor + 6;
                                continue;
                            }
                        }
                    }

                    // If the above not matched, simply add one character
                    sb.Append(c);
                    cursor = cursor + 1;
                }
                
                return sb.ToString();
            }
        }

        
        /// <summary>
        /// Returns whether or not the sequence of characters give is a valid escape sequence.
        /// </summary>
        /// <param name="sequence">
        /// char[]{ '\\', 'r' }
        /// </param>
        public static bool IsEscapeSequence(char[] sequence)
        {
            // Guards the index reads below, so callers may pass arrays of any length.
            if (sequence.Length < 2)
            {
                return false;
            }

            if (sequence[0] != '\\')
            {
                return false;
            }

            switch (sequence[1])
            {
                case 'a':
                case 'b':
                case 'e':
                case 'f':
                case 'n':
                case 'r':
                case 't':
                case 'v':
                    // Single-letter escapes must be exactly two characters; a longer array
                    // starting with "\n" is rejected.
                    if (sequence.Length == 2)
                    {
                        return true;
                    }
                    return false;
                case 'u':
                    if (sequence.Length == 6)
                    {
                        // Only positions 2 to 5 are checked; all four must be hex digits for the
                        // sequence to count.
                        for (int i = 2; i < 6; i++)
                        {
                            if (!Char.IsNumber(sequence[i])
                                && ('a' > sequence[i] || sequence[i] > 'f')
                                && ('A' > sequence[i] || sequence[i] > 'F'))
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    return false;
                default:
                    break;
            }

            return false;
        }
        
        /// <summary> 
        /// List of quoted and unquoted escape sequences. 
        /// e.g.:
        ///		"\r"   means Carriage Return
        ///		"\u041B" means Cyrillic Capital Letter EL
        /// </summary> 
        public static char[] ToEscapeSequence(char[] escapeSequence)
        {
            // Anything that is not a valid sequence is returned as the same array, so callers can
            // always take element [0].
            if (!IsEscapeSequence(escapeSequence))
            {
                return escapeSequence;
            }

            char[] unquoted = null;

            switch (escapeSequence[1])
            {
                case 'a':
                    unquoted = new char[] { '\a' };
                    break;
                case 'b':
                    unquoted = new char[] { '\b' };
                    break;
                case 't':
                    unquoted = new char[] { '\t' };
                    break;
                case 'r':
                    unquoted = new char[] { '\r' };
                    break;
                case 'v':
                    unquoted = new char[] { '\v' };
                    break;
                case 'f':
                    unquoted = new char[] { '\f' };
                    break;
                case 'n':
                    unquoted = new char[] { '\n' };
                    break;
                case 'e':
                    // Code 27 is the ASCII escape character; C# has no '\e' literal.
                    unquoted = new char[] { (char)27 };
                    break;
                case 'u':
                    char him = (char)0;
                    int total = 0;

                    for (int i = 2; i < 6; i++)
                    {
                        char digit = escapeSequence[i];
                        int thisone;
                        if (digit >= 'a' && digit <= 'f')
                        {
                            thisone = ((int)digit) - ((int)('a')) + 10;
                        }
                        else if (digit >= 'A' && digit <= 'F')
                        {
                            thisone = ((int)digit) - ((int)('A')) + 10;
                        }
                        else
                        {
                            thisone = ((int)digit) - ((int)('0'));
                        }
                        total = total+thisone;
                        
                        if (i < 5)
                        {
                            total = total*16;
                        }

                    }

                    // Four hex digits give at most 0xFFFF, so the cast to ushort never loses bits.
                    him = (char)(him + (ushort)total);

                    unquoted = new char[] {him};
                    break;

                default:
                    break;
            }

            if (unquoted != null)
            {
                return unquoted;
            }
            else
            {
                return escapeSequence;
            }
        }

        /// <summary>
        /// Returns the object specified by the resource name.
        /// </summary>
        public static object GetObject(string resourceName)
        {
            //... Get object from the calling assembly.
            Assembly assembly = Assembly.GetCallingAssembly();
            // Calls without a file name read from the "Graphics" resource file.
            return GetObject(assembly, resourceName, "Graphics");
        }

        /// <summary>
        /// Returns the object specified by the resource name in the given resource file.
        /// </summary>
        public static object GetObject(string resourceName, string resourceFilename)
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            return GetObject(assembly, resourceName, resourceFilename);
        }

        /// <summary>
        /// Returns the object specified by the resource name in the given resource file
        /// and in the given assembly.
        /// </summary>
        public static object GetObject(Assembly assembly, string resourceName, string resourceFilename)
        {
            // Managers are cached per assembly and file name, so only the first call for a file
            // pays for the namespace search.
            ResourceManager resMgr =
                GetResourceManager(assembly, resourceFilename);

            // Null when the assembly exports no types, since no namespace could then be tried.
            if (resMgr == null)
                return null;

            object ret = null;

            // GetObject may cause a MissingManifestResourceException if
            //the resource is not available.
            try
            {
                // The lookup uses the current UI culture, so the result follows the thread that
                // calls it.
                ret = resMgr.GetObject(resourceName, Thread.CurrentThread.CurrentUICulture);
            }
            catch (ArgumentNullException)
            {
            }
            catch (MissingManifestResourceException)
            {
            }

            return ret;
        }

        static private readonly Hashtable ms_resourceManagers = new Hashtable();

        /// <summary>
        /// Returns the string representing the assembly + resource filename.
        /// This is the key into the cache.
        /// </summary>
        public static string GetUniqueKey(Assembly assembly, string resourceFilename)
        {
            // FullName includes the version and public key token, so different builds of one
            // assembly get separate cache entries.
            return assembly.FullName + "_" + resourceFilename;
        }

        /// <summary>
        /// Creates/retrieves the resource manager for the given resource id.
        /// </summary>
        public static ResourceManager GetResourceManager(Assembly assembly, string resourceFilename)
        {
            ResourceManager resMgr;

            string key = GetUniqueKey(assembly, resourceFilename);

            //... See if it already is cached.
            if (ms_resourceManagers.ContainsKey(key))
            {
                resMgr = (ResourceManager)ms_resourceManagers[key];
            }
            else
            {
                //.. Make a new resource manager and cache it.
                resMgr = CreateResourceManager(assembly, resourceFilename);
                ms_resourceManagers.Add(key, resMgr);
            }

            return resMgr;
        }

        /// <summary>
        /// Finds namespace containing the resource file and creates resource manager.
        /// If none is found, the last one tried is returned.
        /// </summary>
        public static ResourceManager CreateResourceManager(Assembly assembly, string resourceFilename)
        {
            ResourceManager resMgr = null;
            Type[] assemblyTypes = assembly.GetExportedTypes();

            //... Make a list of all namespaces in assembly.
            Hashtable htNamespace = new Hashtable();

            // Only exported types are scanned, so a resource file placed only under a namespace
            // with no public types is never found.
            foreach (Type type in assemblyTypes)
            {
                if (!htNamespace.ContainsKey(type.Namespace))
                {
                    htNamespace.Add(type.Namespace, null);
                }
            }

            //... Go to each namespace
            //    look for the given resource file
            //    and return resource manager on the first found.
            IDictionaryEnumerator enumerator = htNamespace.GetEnumerator();
            // Hashtable order is unspecified, so if several namespaces hold the same file name,
            // which one is chosen is not fixed.
            while (enumerator.MoveNext())
            {
                string key = (string)enumerator.Key;

                string resFullname = key + "." + resourceFilename;
                resMgr = new ResourceManager(resFullname, assembly);

                //... Test if it really exists.  If failure to retrieve the resource set
                //    it throws MissingManifestResourceException.
                bool exists = true;
                try
                {
                    //GetResourceSet may cause a MissingManifestResourceException
                    //if the resource is not available for some reason
                    //(e.g. damaged resource file).
                    resMgr.GetResourceSet(Thread.CurrentThread.CurrentUICulture, true, true);
                }
                catch (MissingManifestResourceException)
                {
                    exists = false;
                }

                if (exists)
                {
                    // Stop at the first namespace whose resource set loads.
                    break;
                }
            }

            // If no namespace matched, this is the manager from the last namespace tried, and
            // later lookups through it can throw MissingManifestResourceException, which GetObject
            // swallows.
            return resMgr;
        }
    }
}
