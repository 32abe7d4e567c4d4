/*
 * Checks key translation, log text building, placeholder formatting over a data dictionary, device
 * command names and per-user language, against the translations of the seeded data file.
 * Translator is called statically, and LogTranslator, FormattableDictionary and
 * DeviceCommandsTranslator each take the culture to use. The last two tests go through the
 * connector: SetUserContext picks the user, and that person's Language data decides how fetched
 * names are translated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// Translator, LogTranslator, FormattableDictionary, DeviceCommandsTranslator and the user's
    /// culture, over the translations of the shipped data.
    /// </summary>
    public class TranslationTests
    {
        private static readonly CultureInfo German = new CultureInfo("de-DE");
        private static readonly CultureInfo English = new CultureInfo("en-GB");

        private readonly ValidationConnector _connector = Seed.Connect();

        /// <summary>
        /// A German key translates. A key missing in German falls back to English ("Full access").
        /// An unknown culture gives English. A ~key~Plural~Neuter form resolves to the key's text.
        /// An unknown key and a blank string come back unchanged.
        /// </summary>
        [Theory]
        [InlineData("Devices.Root", "de-DE", "Geräte")]
        [InlineData("Roles.Admin", "de-DE", "Administratoren")]
        [InlineData("Roles.AdministratorDescription", "de-DE", "Full access")]
        [InlineData("Devices.Root", "fr-FR", "Devices")]
        [InlineData("~Devices.Root~Plural~Neuter", "de-DE", "Geräte")]
        [InlineData("Unknown.Key", "de-DE", "Unknown.Key")]
        [InlineData(" ", "de-DE", " ")]
        public void Translator_follows_key_chains_and_falls_back_to_english(string what, string culture, string expected)
        {
            Assert.Equal(expected, Translator.Translate(what, new CultureInfo(culture)));
        }

        [Fact]
        public void Translator_stops_at_two_keys_that_translate_to_each_other()
        {
            var table = Seed.ConnectFile().GetTranslationResources();
            // The two keys translate to each other, so following the chain without a stop would
            // never return.
            table["en-GB"]["Roles.Guard"] = "Roles.Guards";
            table["en-GB"]["Roles.Guards"] = "Roles.Guard";
            Translator.Initialize(table);

            // Running Translate on a task with a ten-second wait makes an endless chain fail the
            // test instead of hanging it.
            var translation = Task.Run(() => Translator.Translate("Roles.Guard", English));

            Assert.True(translation.Wait(TimeSpan.FromSeconds(10)));
            // The lookup stops after one step and returns the text that Roles.Guard maps to.
            Assert.Equal("Roles.Guards", translation.Result);
        }

        [Theory]
        [InlineData("Door driver", "Treiber Door driver auf Geräte installiert")]
        [InlineData("", "Ein Treiber wurde auf Geräte installiert")]
        [InlineData(null, "Ein Treiber wurde auf Geräte installiert")]
        public void Log_translator_uses_the_missing_variant_for_empty_data(string driverName, string expected)
        {
            // An empty or null DriverName selects the text for missing data. The second log's
            // category is absent from the map and gets the fixed marker text.
            var log = new RawLog { CategoryId = LogCategory.DriverInstalled, Data = { ["DriverName"] = driverName } };
            var unknown = new RawLog { CategoryId = Guid.NewGuid() };

            new LogTranslator(German, new Dictionary<Guid, string> { [LogCategory.DriverInstalled] = "Log.DriverInstalled" }).TranslateLogs(new List<RawLog> { log, unknown });

            Assert.Equal(expected, log.Name);
            Assert.Equal(">>> cannot translate <<<", unknown.Name);
        }

        [Fact]
        public void Log_translator_translates_a_marker_that_a_translated_marker_starts_with()
        {
            var log = new RawLog { CategoryId = LogCategory.DriverInstalled };

            new LogTranslator(English, new Dictionary<Guid, string> { [LogCategory.DriverInstalled] = "Log.Moved" }).TranslateLogs(new List<RawLog> { log });

            // The expected text shows a marker inside the Log.Moved translation being translated
            // in turn.
            Assert.Equal("Moved to Devices list", log.Name);
        }

        [Fact]
        public void Formattable_dictionary_formats_dates_translates_enums_and_marks_bad_keys()
        {
            var data = new Dictionary<string, object>
            {
                ["Time"] = new DateTime(2026, 12, 13, 14, 5, 6),
                ["Day"] = DayOfWeek.Monday,
                ["Device"] = "Devices.Root~Plural",
                ["Nothing"] = null
            };

            // Each {0:Key} looks up Key in the dictionary. A DateTime uses the German pattern, an
            // enum becomes Type.Member, a string is translated as a key, null gives nothing, and
            // an absent key gives the bad-key marker.
            Assert.Equal("13.12.2026 14:05:06|DayOfWeek.Monday|Geräte||>>Bad resource key 'Missing'<<",
                string.Format("{0:Time}|{0:Day}|{0:Device}|{0:Nothing}|{0:Missing}", new FormattableDictionary(data, German)));
        }

        [Fact]
        public void Formattable_dictionary_formats_dates_in_the_users_culture_whatever_the_process_culture()
        {
            var processCulture = CultureInfo.CurrentCulture;
            // The process culture is set to German while the dictionary gets en-GB, so an English
            // day/month/year date proves the user's culture wins. The finally block restores the
            // process culture for the tests that follow.
            CultureInfo.CurrentCulture = German;
            try
            {
                var data = new Dictionary<string, object> { ["SourceTime"] = new DateTime(2026, 12, 1, 9, 30, 0) };

                Assert.Equal("At 01/12/2026 09:30:00", string.Format("At {0:SourceTime}", new FormattableDictionary(data, English)));
            }
            finally
            {
                CultureInfo.CurrentCulture = processCulture;
            }
        }

        [Fact]
        public void Device_commands_translator_skips_devices_without_commands()
        {
            var devices = new List<RawDevice> { new RawDevice(), new RawDevice { Commands = new Dictionary<Guid, string> { [Guid.Empty] = "Open" } } };

            new DeviceCommandsTranslator(German).TranslateCommands(devices);

            // A device with null Commands is skipped and stays null, while the other device's
            // command name is translated to German.
            Assert.Null(devices[0].Commands);
            Assert.Equal("Öffnen", devices[1].Commands[Guid.Empty]);
        }

        [Theory]
        [InlineData("Language", "Language.de-DE", "Administratoren")]
        [InlineData("inh_Language", "Language.de-DE", "Administratoren")]
        [InlineData("Language", "Language.en-GB", "Administrators")]
        [InlineData("Language", "Language.", "Administrators")]
        [InlineData("Country", "Language.de-DE", "Administrators")]
        public void The_users_language_decides_the_translations(string key, string language, string roleName)
        {
            // Either Language or inh_Language holding "Language.de-DE" gives the German role name.
            // English, a bare "Language." and an unrelated key all leave the English name.
            var user = new RawPerson { Id = Guid.NewGuid(), ParentId = EntityRoot.Person, CategoryId = PersonCategory.Person, Data = { [key] = language } };
            _connector.Persons.ImportPerson(new List<RawPerson> { user });

            _connector.SetUserContext(Seed.UserContext(user.Id));

            Assert.Equal(roleName, _connector.Persons.GetPerson(Seed.Role).Name);
        }

        [Fact]
        public void A_user_context_for_an_unknown_user_is_refused()
        {
            // Setting a context for a person who is not in the data throws
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => _connector.SetUserContext(Seed.UserContext(Guid.NewGuid())));
        }
    }
}
