using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Norvivia.C4.SimpleInterfaces;

namespace Norvivia.C4.ValidationConnector
{
    /// <summary>
    /// Resolves resource keys per culture from one process-wide table, falling back to en-GB terms.
    /// </summary>
    internal static class Translator
    {
        /// <summary>
        /// It must be supported so that we can ensure that all logs have been
        /// translated (i.e. every log resource key has a translation).
        /// </summary>
        private const string FallbackCulture = "en-GB";

        /// <summary>
        /// So far we keep all .resx files in one static dictionary.
        /// Outer dictionary is resource set index.
        /// Inner dictionary is resource lookup table.
        /// </summary>
        /// <remarks>This data comes from Connector Factory Service (CFS), and it never changes at run-time.</remarks>
        private static Dictionary<string, Dictionary<string, string>> _data;

        /// <summary>
        /// Set from data["en-GB"], so Initialize throws if the resources have no en-GB set.
        /// </summary>
        private static Dictionary<string, string> _fallbackCultureResourceSet;

        public static void Initialize(Dictionary<string, Dictionary<string, string>> data)
        {
            _data = data;
            _fallbackCultureResourceSet = data[FallbackCulture];
        }

        public static string Translate(string what, CultureInfo culture)
        {
            if (string.IsNullOrWhiteSpace(what))
                return what;

            string key = what;
            // A leading '~' is dropped before the variation and gender parts are cut off.
            if (what.StartsWith("~", StringComparison.Ordinal))
                key = key.Substring(1);
            key = ToRsxKey(key);

            string translation = key;
            var visitedKeys = new HashSet<string> { key };
            
            // An unknown culture still resolves through the fallback set because found stays
            // false.
            bool found = _data.TryGetValue(culture.Name, out Dictionary<string, string> translationTerms);
            // Follows chains of keys: a translation that is itself a key is looked up again until
            // no match is found or a key comes round again.
            while (translation != null)
            {
                bool gotTranslation = found && translationTerms.TryGetValue(key, out translation);
                if (!gotTranslation)
                {
                    if (_fallbackCultureResourceSet == null || !_fallbackCultureResourceSet.TryGetValue(key, out translation))
                        break;
                }

                if (translation == key || !visitedKeys.Add(translation))
                    break; // avoid potential infinite loop caused by key <--> translation mutual references
                // A null value stops the loop and the last non-null key is returned.
                if (translation != null)
                    key = translation;
            }

            // With no match the input key is returned unchanged, which callers use to detect a
            // missing translation.
            return key;
        }

        internal static string ToRsxKey(string rsxKey)
        {
            // expression starting with '~' char has following format:
            // expression ~ TextVariation ~ Gender
            // The '~' is the delimiter for the different parts of this expression.
            // Resource strings can have two substrings which are delimited by "~".
            // These substrings provide the "variation" and the "gender" of the stringn a grammatically way. 
            // That means we ignore the variation and the gender and only use the first "unformatted" part of the string for the lookup.

            // SplitKeyExpression
            int start = rsxKey.IndexOf('~');
            // Only the text before the first '~' is used; "Name~V~G" gives "Name".
            if (start > -1)
            {
                return rsxKey.Substring(0, start);
            }

            return rsxKey;
        }
    }
}
