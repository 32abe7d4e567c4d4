/*
 * Lets a property dictionary be rendered through IFormattable, with the format string passed to
 * ToString used as the dictionary key and the value translated for one culture. Enums are
 * translated under a type-and-value key. Dates use the culture's short date pattern plus its long
 * time pattern. Other values are looked up under a prefixed key first and then by their plain
 * text. The formatProvider argument is ignored in favour of the culture given at construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Norvivia.C4.ValidationConnector
{
    internal class FormattableDictionary : IFormattable
    {
        private readonly IDictionary<string, object> _properties;
        private readonly CultureInfo _culture;
        private readonly string _dateTimeFormat;

        public FormattableDictionary(IDictionary<string, object> properties, CultureInfo culture)
        {
            _properties = properties;
            _culture = culture;
            // Built once per instance so every DateTime value is formatted with the same combined
            // pattern.
            _dateTimeFormat = culture.DateTimeFormat.ShortDatePattern + " " + culture.DateTimeFormat.LongTimePattern;
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            object obj;
            if (!_properties.TryGetValue(format, out obj))
            {
                // An unknown key yields a visible marker instead of an exception, so the bad key
                // shows up in the rendered text.
                return ">>Bad resource key '" + format + "'<<";
            }
            if (obj == null)
            {
                // A key that is present but holds null renders as an empty string.
                return string.Empty;
            }

            var enumValue = obj as Enum;
            if (enumValue != null)
            { return TranslateEnum(enumValue); }

            var nonEnum = obj is DateTime ? FormatDateTime(obj) : obj.ToString();

            var key = "Properties.txt" + ToRsxKey(nonEnum);
            var translation = Translator.Translate(key, _culture);
            // When the result equals the key itself, the plain value text is translated instead.
            if (translation == key)
            {
                translation = Translator.Translate(nonEnum, _culture);
            }
            return translation;
        }

        private static string ToRsxKey(string rsxKey)
        {
            // Example: 'Open~2' gives 'Open'; text without '~' is returned whole.
            var index = rsxKey.IndexOf('~');
            if (index > -1)
            {
                return rsxKey.Substring(0, index);
            }
            return rsxKey;
        }

        private string FormatDateTime(object value)
        {
            return ((DateTime) value).ToString(_dateTimeFormat, _culture);
        }

        private string TranslateEnum(Enum value)
        {
            // Key is the enum type name, a dot, then the value's ToString; e.g. value Open of enum
            // Status gives 'Status.Open'.
            return Translator.Translate(value.GetType().Name + "." + value, _culture);
        }
    }
}
