/*
 * Overwrites each device's command texts in place with their translation for the culture given at
 * construction, looking each one up through Translator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;

namespace Norvivia.C4.ValidationConnector
{
    internal class DeviceCommandsTranslator
    {
        /// <summary>
        /// here we keep the culture
        /// </summary>
        private readonly CultureInfo _culture;

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="culture"></param>
        public DeviceCommandsTranslator(CultureInfo culture)
        {
            this._culture = culture;
        }

        public void TranslateCommands(List<RawDevice> devices)
        {
            foreach (var device in devices)
            {
                TranslateCommandForDevice(device);
            }
        }

        private void TranslateCommandForDevice(RawDevice device)
        {
            if (device.Commands.IsNullOrEmpty()) return;

            // Iterating a copy lets the device's own map be written inside the loop; the keys stay
            // the same and only the values change.
            foreach (var cmd in new Dictionary<Guid, string>(device.Commands))
            {
                // The prefix is joined with no separator, so a value of Open gives
                // Commands.txtOpen, and Translator hands that key back when no culture has an
                // entry.
                var rsxKey = ("Commands.txt" + cmd.Value);
                device.Commands[cmd.Key] = Translator.Translate(rsxKey, _culture);
            }
        }
    }
}
