/*
 * Passes person operations through to the connector, adding trace logging, checks before writes
 * and subtree loads, and translation of role entries. Most read paths run each returned person
 * through TranslatePerson, which rewrites the display name and the Name and Description data of
 * role-category persons for the current Culture. It changes the returned objects in place. Writes
 * call the matching PersonsValidator check before the connector call, so an exception from the
 * check stops the write. The validator is created lazily, so reads that need no check do not build
 * it.
 */
namespace Norvivia.C4.ValidationConnector
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using Norvivia.C4.SDK.Enums;
    using Norvivia.C4.SimpleInterfaces;
    using Norvivia.C4.SimpleInterfaces.RawEntities;
	using Norvivia.Logging;

    internal class PersonRepository : IPersonRepository
    {
        private static readonly Logger _log = Log.CreateLogger(typeof( PersonRepository).FullName);

        private readonly IConnector _connector;

        /// <summary>
        /// Built on first access through PersonsValidator rather than in the constructor;
        /// Lazy&lt;T&gt; with a factory builds it once, even if several threads reach it at the
        /// same time.
        /// </summary>
        private readonly Lazy<PersonsValidator> _personsValidator;

        private PersonsValidator PersonsValidator => _personsValidator.Value;

        /// <summary>
        /// Passed to every translation in TranslatePerson; it can be set at any time, so persons
        /// loaded before and after a change can be translated for different cultures.
        /// </summary>
        public CultureInfo Culture { get; set; }

        internal PersonRepository(IConnector connector)
        {
            _connector = connector;
            _personsValidator = new Lazy<PersonsValidator>(() => new PersonsValidator(_connector, new PersonCategoryChecker()));
        }

        public List<RawPerson> LoadPersons()
        {
            _log.TraceMethod("()", "LoadPersons");

            // The connector's list is updated slot by slot and is itself the returned list.
            var persons = _connector.Persons.LoadPersons();
            for (var i = 0; i < persons.Count; i++)
                persons[i] = TranslatePerson(persons[i]);

            return persons;
        }

        public List<RawPerson> LoadNakedPersons()
        {
            // Unlike LoadPersons, no trace entry is written and no translation is applied, so role
            // names come back as the connector supplies them.
            return _connector.Persons.LoadNakedPersons();
        }

        public List<RawPerson> LoadPersonsBasic()
        {
            _log.Trace("()");
            var persons = _connector.Persons.LoadPersonsBasic();
            for (var i = 0; i < persons.Count; i++)
                persons[i] = TranslatePerson(persons[i]);

            return persons;
        }

        public List<RawPerson> LoadPersonsSubtree(Guid subtreeRootId)
        {
            _log.TraceMethod($"SubtreeRootId='{subtreeRootId}'", "LoadPersonsSubtree");

            // A refused subtree yields an empty list instead of an exception, so callers cannot
            // tell a refusal from an empty subtree by the result alone.
            if(!PersonsValidator.AssertCanLoadPersonsSubtree(subtreeRootId))
                return new List<RawPerson>();

            var persons = _connector.Persons.LoadPersonsSubtree(subtreeRootId);
            for (var i = 0; i < persons.Count; i++)
                persons[i] = TranslatePerson(persons[i]);

            return persons;
        }

        public List<RawPerson> LoadPersonsSubtreeBasic(Guid subtreeRootId)
        {
            _log.TraceMethod($"SubtreeRootId='{subtreeRootId}'", "LoadPersonsSubtreeBasic");

            // As in LoadPersonsSubtree, a refused subtree gives an empty list.
            if(!PersonsValidator.AssertCanLoadPersonsSubtree(subtreeRootId))
                return new List<RawPerson>();

            var persons = _connector.Persons.LoadPersonsSubtreeBasic(subtreeRootId);

            for (var i = 0; i < persons.Count; i++)
                persons[i] = TranslatePerson(persons[i]);

            return persons;
        }

        public RawPerson GetPerson(Guid personId)
        {
            _log.TraceMethod($"PersonId='{personId}'", "GetPerson");

            var person = _connector.Persons.GetPerson(personId);
            // A null result is passed back as is; the check keeps TranslatePerson, which reads
            // CategoryId, from being called on null.
            if (person != null)
                person = TranslatePerson(person);

            return person;
        }

        public RawPerson GetPersonBasic(Guid personId)
        {
            _log.TraceMethod($"PersonId='{personId}'", "GetPersonBasic");

            var person = _connector.Persons.GetPersonBasic(personId);

            if (person != null)
                person = TranslatePerson(person);

            return person;
        }

        [Obsolete]
        public RawPerson GetCurrentLoggedUser()
        {
            _log.TraceMethod("()", "GetCurrentLoggedUser");
            var person = _connector.Persons.GetCurrentLoggedUser();

            if (person != null)
                person = TranslatePerson(person);

            return person;
        }

        [Obsolete]
        public RawPerson GetCurrentLoggedUserBasic()
        {
            _log.TraceMethod("()", "GetCurrentLoggedUserBasic");

            var person = _connector.Persons.GetCurrentLoggedUserBasic();

            if (person != null)
                person = TranslatePerson(person);

            return person;
        }

        public RawPerson IdentifyByPhoto(byte[] photoDataBytes)
        {
            _log.TraceMethod("()", "IdentifyByPhoto");

            // The photo bytes are forwarded untouched, and a matched person is translated like any
            // other single lookup.
            var person = _connector.Persons.IdentifyByPhoto(photoDataBytes);

            if (person != null)
                person = TranslatePerson(person);

            return person;
        }

        public List<RawPerson> FilterPerson(Guid filterId)
        {
            _log.TraceMethod($"FilterId='{filterId}'", "FilterPerson");

            var persons = _connector.Persons.FilterPerson(filterId);
            for (var i = 0; i < persons.Count; i++)
                persons[i] = TranslatePerson(persons[i]);

            return persons;
        }

        public List<RawPerson> FilterPerson(string filter)
        {
            _log.TraceMethod("Filter='" + filter + "'", "FilterPerson");

            var persons = _connector.Persons.FilterPerson(filter);
            for (var i = 0; i < persons.Count; i++)
                persons[i] = TranslatePerson(persons[i]);

            return persons;
        }

        /// <summary>
        /// Unlike both FilterPerson overloads, the result is returned without translation, so role
        /// names here are not localized.
        /// </summary>
        public List<RawPerson> FilterPersons(Guid filterId, Dictionary<string, dynamic> arguments)
        {
            _log.TraceMethod($"FilterId='{filterId}'", "FilterPersons");
            return _connector.Persons.FilterPersons(filterId, arguments);
        }

        public List<RawCredential> GetCredentials(Guid personId)
        {
            _log.TraceMethod($"PersonId='{personId}'", "GetCredentials");
            return _connector.Persons.GetCredentials(personId);
        }

        public void CreatePerson(RawPerson person)
        {
            _log.TraceMethod($"PersonId='{person.Id}'", "CreatePerson");

            // An exception from this check stops the create before the connector is called;
            // UpdatePerson, DeletePerson, ArchivePerson and RestorePerson follow the same
            // check-then-write order.
            PersonsValidator.AssertCanCreatePerson(person);

            _connector.Persons.CreatePerson(person);
        }

        public void UpdatePerson(RawPerson person)
        {
            _log.TraceMethod($"PersonId='{person.Id}'", "UpdatePerson");

            PersonsValidator.AssertCanUpdatePerson(person);

            _connector.Persons.UpdatePerson(person);
        }

        public void ImportPerson(List<RawPerson> persons)
        {
            _log.TraceMethod("()", "ImportPerson");

            // Bulk import runs no validator check, unlike the single-person writes.
            _connector.Persons.ImportPerson(persons);
        }

        public void DeletePerson(RawPerson person)
        {
            _log.TraceMethod("()", "DeletePerson");

            PersonsValidator.AssertCanDeletePerson(person);

            // The id is traced only after the check returns, so a refused delete leaves just the
            // method-entry trace.
            _log.Trace($"PersonId='{person.Id}'");

            _connector.Persons.DeletePerson(person);
        }

        public void ArchivePerson(RawPerson person)
        {
            _log.TraceMethod("()", "ArchivePerson");

            PersonsValidator.AssertCanArchivePerson(person);

            _log.Trace($"PersonId='{person.Id}'");

            _connector.Persons.ArchivePerson(person);
        }

        public void RestorePerson(RawPerson person)
        {
            _log.TraceMethod("()", "RestorePerson");

            PersonsValidator.AssertCanRestorePerson(person);

            _log.Trace($"PersonId='{person.Id}'");

            _connector.Persons.RestorePerson(person);
        }

        public Stream GetDocumentById(Guid docId)
        {
            _log.TraceMethod($"docId='{docId}'", "GetDocumentById");
            return _connector.Persons.GetDocumentById(docId);
        }

        /// <summary>
        /// Lazy data is returned as the connector gives it, with no translation.
        /// </summary>
        public Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> personIds)
        {
            _log.TraceMethod("()", "LoadLazyData");
            return _connector.Persons.LoadLazyData(prefixes, personIds);
        }

        private RawPerson TranslatePerson(RawPerson person)
        {
            // Only persons whose CategoryId is PersonCategory.Role change; a person of any other
            // category comes back exactly as passed in.
            if (person.CategoryId == PersonCategory.Role)
            {
                person.Name = Translator.Translate(person.Name, Culture);

                // Each data key is rewritten only when present, and a value that is not a string
                // reaches Translator as null through the as cast.
                if (person.Data.TryGetValue("Name", out var rawValue))
                    person.Data["Name"] = Translator.Translate(rawValue as string, Culture);

                if (person.Data.TryGetValue("Description", out rawValue))
                    person.Data["Description"] = Translator.Translate(rawValue as string, Culture);
            }

            // The same instance is returned after the in-place changes, which is why callers can
            // store the result back into the same list slot.
            return person;
        }
    }
}
