/*
 * Rewrites each log's Name in place with text for the user's culture. The log's CategoryId picks a
 * resource key, which may be replaced by a variant named after empty Data fields. The translation
 * is then formatted over the log's Data, and any [$...$] markers left in the result are translated
 * one by one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;

namespace Norvivia.C4.ValidationConnector
{
    internal class LogTranslator
    {
        /// <summary>
        /// here we keep the log resource keys
        /// </summary>
        private readonly Dictionary<Guid, string> _logResouce;

        private readonly CultureInfo _culture;

        public LogTranslator(CultureInfo culture, Dictionary<Guid, string> logResouce)
        {
            _culture = culture;
            _logResouce = logResouce;
        }

        /// <summary>
        /// Mutates the given logs and returns the same list instance.
        /// </summary>
        public List<RawLog> TranslateLogs(List<RawLog> logs)
        {
            foreach (var log in logs)
            {
                TranslateLog(log);
            }

            return logs;
        }

        private void TranslateLog(RawLog log)
        {
            var translation = Translate(log);
            if (translation != null)
            {
                string result = String.Format(translation, new FormattableDictionary(log.Data, _culture));
                result = ReplaceBraces(result);

                log.Name = result;
            }
            else
            {
                // A category with no resource key gets this fixed text instead of a translation.
                log.Name = ">>> cannot translate <<<";
            }
        }

        /// <summary>
        /// A stack pairs each $] with the latest open [$, so nested markers resolve inner first.
        /// For [$a[$b$]$] where b translates to X, the text first becomes [$aX$], and then aX is
        /// translated. A $] with no open marker, or a [$ that is never closed, stays as is.
        /// </summary>
        private string ReplaceBraces(string text)
        {
            StringBuilder sb = new StringBuilder(text);
            var bracestack = new Stack<int>();
            for (var i = 0; i < sb.Length - 1; i++)
            {
                if (sb[i] == '[' && sb[i + 1] == '$')
                {
                    bracestack.Push(i);
                }

                if (sb[i] == '$' && sb[i + 1] == ']' && bracestack.Count != 0)
                {
                    var openBrace = bracestack.Pop();
                    var length = i - openBrace + 2;
                    var item = sb.ToString(openBrace + 2, length - 4);
                    sb.Remove(openBrace, length);

                    var translated = Translator.Translate(item, _culture);
                    sb.Insert(openBrace, translated);
                    // Restarts the scan at the start of the inserted text, so markers inside a
                    // translation are expanded as well.
                    i = openBrace - 1;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// This method translates log by using 'String.Format' method.
        /// We check if first parameter of 'String.Format' method is true format string.
        /// </summary>
        /// <param name="log"></param>
        private string Translate(RawLog log)
        {
            string rsxKey;
            if (_logResouce.TryGetValue(log.CategoryId, out rsxKey))
            {
                // A field counts as missing when its value is null or an empty string; the
                // invariant sort keeps the variant key the same however Data is ordered.
                string[] missingFields = log.Data.Where(p => p.Value == null || p.Value is string && string.IsNullOrEmpty((string)p.Value)).Select(p => p.Key).OrderBy(p => p, StringComparer.InvariantCulture).ToArray();
                if (missingFields.Length > 0)
                {
                    // With key Evt and missing Door and User, this gives
                    // Evt_MissingDoor_MissingUser. An unknown key comes back unchanged, so an
                    // equal result means no variant exists and the plain key is used.
                    var key = rsxKey + "_Missing" + string.Join("_Missing", missingFields);
                    var altTranslation = Translator.Translate(key, _culture);
                    if (altTranslation != key)
                    {
                        return altTranslation;
                    }
                }

                return Translator.Translate(rsxKey, _culture);
            }

            return null;
        }
    }
}
