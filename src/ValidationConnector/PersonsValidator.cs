/*
 * Validates requests to create, update, archive, delete and restore persons in a tree reached
 * through the connector. On failure it logs the error's code and description through a shared
 * static logger, then throws a ValidationException that carries the typed error. Each Assert
 * method runs its checks in a fixed order and stops at the first failure, so moving a check
 * changes which error a caller sees. The constructor builds the set of known category ids by
 * reflection, and create and update reject any category outside it. Create and update also look up
 * the stored person, the parent, credential owners and visitor receptions, while archive, delete
 * and restore mostly judge the person passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Configuration;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    /// <summary>
    /// Its instance fields are all set in the constructor and only read afterwards, so one instance
    /// can validate many persons one after another.
    /// </summary>
    internal class PersonsValidator
    {
        /// <summary>
        /// Keys are the Guid values of PersonCategory's public static Guid fields, and values are
        /// the field names; only the keys are read here, as the set of valid category ids.
        /// </summary>
        private readonly Dictionary<Guid, string> _personCategoryNameId;
        private readonly IConnector _connector;
        private readonly IEntityCategoryChecker _categoryChecker;

        internal PersonsValidator(IConnector connector, IEntityCategoryChecker categoryChecker)
        {
            _connector = connector;
            _categoryChecker = categoryChecker;
            // GetValue(null) works because the fields are static, and fields of other types are
            // filtered out; ToDictionary throws ArgumentException if two fields hold the same
            // Guid, so construction fails in that case.
            _personCategoryNameId = typeof(PersonCategory)
                .GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(Guid))
                .ToDictionary(f => (Guid)f.GetValue(null), f => f.Name);
        }

        /// <summary>
        /// Returns false only when the connector finds no person with this id; unlike the Assert
        /// methods below, it neither logs nor throws.
        /// </summary>
        public bool AssertCanLoadPersonsSubtree(Guid subtreeRootId)
        {
            if (_connector.Persons.GetPerson(subtreeRootId) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the create checks in this order: required ids, known category, no live duplicate,
        /// usable parent, name and reserved data, login, not Root, category allowed under the
        /// parent, photo document, credentials, then company, department and reference rules.
        /// Nothing is written, and the first failure throws.
        /// </summary>
        public void AssertCanCreatePerson(RawPerson person)
        {
            // This lookup runs before the empty-id check below, so it is also made when the id is
            // Guid.Empty.
            var existingPerson = _connector.Persons.GetPerson(person.Id);
            if (person.Id == Guid.Empty)
            {
                var error = new NullOrEmptyPropertyError(person.Id, "Id");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.ParentId == Guid.Empty)
            {
                var error = new NullOrEmptyPropertyError(person.ParentId, "ParentId");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.CategoryId == Guid.Empty)
            {
                var error = new NullOrEmptyPropertyError(person.CategoryId, "CategoryId");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (!_personCategoryNameId.ContainsKey(person.CategoryId))
            {
                var error = new WrongCategoryError(person.Id, person.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // A stored person of category PersonRef does not block a create with the same id; a
            // stored person of any other category does.
            if (existingPerson != null && existingPerson.CategoryId != PersonCategory.PersonRef)
            {
                var error = new EntityAlreadyExistsError(existingPerson.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            var parent = _connector.Persons.GetPerson(person.ParentId);
            if (parent == null)
            {
                var error = new ParentMissingError(person.Id, person.ParentId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (parent.Archived)
            {
                var error = new ParentIsArchivedError(person.Id, person.ParentId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // The Name value must exist and its text must be non-blank; a null value yields null
            // through ?. and fails. A non-string value passes if its ToString is non-blank, e.g. 5
            // gives "5", whereas update accepts only strings.
            if (!person.Data.TryGetValue(_requiredKey, out var obj) ||
                string.IsNullOrWhiteSpace(obj?.ToString()))
            {
                var error = new RequiredDataError(person.Id, _requiredKey);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // The plain "Photo" key is refused, while "#Photo" is accepted and checked as a
            // document further down.
            if (person.Data.ContainsKey(_reservedKey))
            {
                var error = new ReservedDataError(person.Id, _reservedKey);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.Data.ContainsKey("auth_Login"))
            {
                // The value is cast directly, so a value that is not an Authentication throws
                // InvalidCastException instead of a ValidationException.
                var auth = (Authentication)person.Data["auth_Login"];
                if (string.IsNullOrWhiteSpace(auth.Account))
                {
                    var error = new NullOrEmptyPropertyError(person.Id, auth.Type, "Account");
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // Username uniqueness and the Hash/Salt checks run only for forms authentication;
                // other types need just a non-blank Account.
                if (auth.Type == AuthenticationType.FormsAuthentication)
                {
                    // Loads every person to collect logins, so the cost grows with the whole
                    // person count. The == below is ordinal and case-sensitive on strings, e.g.
                    // "Admin" and "admin" count as different accounts.
                    var existingAccounts = _connector.Persons.LoadPersons()
                        .Where(p => p.Data.ContainsKey("auth_Login"))
                        .Select(p => p.Data["auth_Login"]).ToList()
                        .ConvertAll(a => (Authentication)a);
                    if (existingAccounts.Any(a => a.Account == auth.Account))
                    {
                        var error = new AuthenticationUsernameAlreadyExistsError(auth.Account);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                    // Each name is read by reflection from the runtime type of auth; only a null
                    // value fails, so an empty string for Hash or Salt passes.
                    foreach (var property in _requiredFormAuthProps)
                    {
                        if (auth.GetType().GetProperty(property).GetValue(auth) == null)
                        {
                            var error = new NullOrEmptyPropertyError(person.Id, auth.Type, property);
                            _log.Validation(error.Code, error.Description);
                            throw new ValidationException(error);
                        }
                    }
                }
            }
            // Root can never be created through this path; a person with the Root category can
            // only be updated.
            if (person.CategoryId.Equals(PersonCategory.Root))
            {
                var error = new RootAlreadyExistsError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // The checker decides which category may sit under which; the rules live there, not
            // here.
            if (!_categoryChecker.CanAddUnder(person, parent))
            {
                var error = new WrongCategoryUnderError(person.Id, person.CategoryId, parent.Id, parent.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // Each document property, here only "#Photo", must be a SimpleDocument; a value of
            // another type throws InvalidCastException on the cast.
            foreach (var propName in _documentProps)
            {
                if (person.Data.TryGetValue(propName, out var docObj))
                {
                    var doc = (SimpleDocument)docObj;
                    // Properties may be null, which skips the reserved-key test; the first
                    // reserved key found is the one reported.
                    foreach (var key in _reservedDataKeysForDocument)
                    {
                        if (doc.Properties != null && doc.Properties.ContainsKey(key))
                        {
                            var error = new ReservedDataError(person.Id, key);
                            _log.Validation(error.Code, error.Description);
                            throw new ValidationException(error);
                        }
                    }
                    try
                    {
                        // The payload is decoded by System.Drawing only to prove that it is an
                        // image, then disposed. Any exception, including ArgumentNullException for
                        // a null payload or ArgumentException for an empty one, becomes
                        // InvalidImageFormatError, whereas update skips the decode for those.
                        using (Stream stream = new MemoryStream(doc.Payload))
                        using (Image.FromStream(stream))
                        {
                        }
                    }
                    catch (Exception)
                    {
                        var error = new InvalidImageFormatError(person.Id);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
            }
            // A null Credentials list skips every per-credential check; an empty list does the
            // same by not looping.
            if (person.Credentials != null)
            {
                foreach (var cred in person.Credentials)
                {
                    // An owner of Guid.Empty or EntityRoot.Person skips the owner checks. A stored
                    // owner must be a Company; an owner not yet stored is accepted when it is this
                    // new person, when this person is a Company, or when a visitor reception has
                    // that id.
                    if (cred.OwnerId != Guid.Empty && cred.OwnerId != EntityRoot.Person)
                    {
                        var credOwner = _connector.Persons.GetPerson(cred.OwnerId);
                        if (credOwner != null)
                        {
                            if (credOwner.CategoryId != PersonCategory.Company)
                            {
                                var error = new IncorrectOwnerError(cred.Id, cred.OwnerId);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }
                        }
                        else
                        {
                            // The && short-circuits left to right, e.g. for a new Company with an
                            // unknown owner id, the reception lookup never runs and the credential
                            // passes.
                            if (cred.OwnerId != person.Id && person.CategoryId != PersonCategory.Company &&
                                _connector.VisitorModule.Receptions.Get(cred.OwnerId) == null)
                            {
                                var error = new IncorrectOwnerError(cred.Id, cred.OwnerId);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }
                        }
                    }
                    // Any credential other than a card is allowed only on Person, ManagerEmployee,
                    // ExternalEmployee and Vehicle persons; cards pass this test for every
                    // category. For example, a Pin on a Vehicle passes, but a Pin on a Department
                    // fails here.
                    if (cred.CategoryId != CredentialCategory.Card && person.CategoryId != PersonCategory.Person &&
                        person.CategoryId != PersonCategory.ManagerEmployee &&
                        person.CategoryId != PersonCategory.ExternalEmployee &&
                        person.CategoryId != PersonCategory.Vehicle)
                    {
                        var error = new InvalidCredentialHolderError(cred.Id, person.Id);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                    // Every credential, whatever its category, needs a non-blank Code.
                    if (String.IsNullOrWhiteSpace(cred.Code))
                    {
                        var error = new NullOrEmptyPropertyError(cred.Id, "Code");
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }

                    // A card's type must be among the card types the connector reports as enabled;
                    // the list is fetched again for each card credential.
                    if (cred.CategoryId == CredentialCategory.Card &&
                        !_connector.Credentials.GetEnabledCardTypes().ContainsKey(cred.CardTypeId))
                    {
                        var error = new InvalidCredentialTypeError(cred.Id, cred.CardTypeId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }

                    // Card codes must be digits only, and Char.IsDigit also accepts Unicode
                    // decimal digits beyond 0-9. For example, "00123" passes and keeps its leading
                    // zeros because it stays a string, while "12A4" fails.
                    if (cred.CategoryId == CredentialCategory.Card && cred.Code.Any(symbol => !Char.IsDigit(symbol)))
                    {
                        var error = new InvalidCardNumberError(cred.Id);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }

                    // A null FingerCollection, or a null Fingers list inside it, is treated as an
                    // empty list, so a Fingers entry with no value passes.
                    if (cred.CategoryId == CredentialCategory.Fingerprint && cred.Data.ContainsKey("Fingers"))
                    {
                        var fingers = ((FingerCollection)cred.Data["Fingers"])?.Fingers ?? new List<Finger>();
                        foreach (var finger in fingers)
                        {
                            // Each finger is counted against the whole list, so the duplicate test
                            // runs before the None test on the same finger. For example, two
                            // fingers of type None report DuplicityFingersError, not
                            // CannotCreateFingerTypeNone.
                            if (fingers.Where(f => f.FingerType == finger.FingerType).ToList().Count > 1)
                            {
                                var error = new DuplicityFingersError(cred.Id, finger.FingerType);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }

                            if (finger.FingerType.Equals(FingerType.None))
                            {
                                var error = new CannotCreateFingerTypeNone(cred.Id);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }
                        }
                    }
                }
            }

            // Company persons may not carry Pin, licence-plate or fingerprint credentials; this
            // loop runs after the general credential loop above has already passed.
            if (person.CategoryId == PersonCategory.Company && !person.Credentials.IsNullOrEmpty())
            {
                foreach (var cred in person.Credentials)
                {
                    if (cred.CategoryId == CredentialCategory.Pin ||
                        cred.CategoryId == CredentialCategory.CarLicensePlate ||
                        cred.CategoryId == CredentialCategory.Fingerprint)
                    {
                        var error = new InvalidCredentialForEntityError(person.Id, cred.CategoryId,
                            person.CategoryId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
            }

            // A Department may hold no credentials at all.
            if (person.CategoryId == PersonCategory.Department && !person.Credentials.IsNullOrEmpty())
            {
                var error = new InvalidPropertyError(person.Id, "Credentials", PersonCategory.Department);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // A PersonRef must have no credentials, and it needs a PersonId entry holding a
            // non-empty Guid of a stored person. It may carry no data key containing an underscore
            // and no "#Photo".
            if (person.CategoryId == PersonCategory.PersonRef)
            {
                if (!person.Credentials.IsNullOrEmpty())
                {
                    var error = new InvalidPropertyError(person.Id, "Credentials", PersonCategory.PersonRef);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // An empty Guid result is reported as missing required data rather than as a
                // reference to a missing person.
                var personId = person.Data.GetValueOrDefault<Guid>(_requiredKeyForPersonRef);
                if (personId == Guid.Empty)
                {
                    var error = new RequiredDataError(person.Id, _requiredKeyForPersonRef);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                if (_connector.Persons.GetPerson(personId) == null)
                {
                    var error = new ReferencedEntityDoesNotExistError(person.Id, personId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // Any data key containing "_" is refused, e.g. "auth_Login", so a reference cannot
                // carry a login; "Name" and "PersonId" pass this test.
                if (person.Data.Any(d => d.Key.Contains("_")))
                {
                    var error = new CannotChangeReferencedEntityError(person.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                if (person.Data.TryGetValue("#Photo", out _))
                {
                    var error = new CannotChangeReferencedEntityError(person.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
        }

        /// <summary>
        /// Update runs the same basic checks as create, then checks against the stored person. The
        /// person must exist, a Root may keep a missing parent, moves must not form a cycle,
        /// category changes must be allowed, and a PersonRef's data must match the stored data
        /// exactly.
        /// </summary>
        public void AssertCanUpdatePerson(RawPerson person)
        {
            var existingPerson = _connector.Persons.GetPerson(person.Id);
            if (person.Id == Guid.Empty)
            {
                var error = new NullOrEmptyPropertyError(person.Id, "Id");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.ParentId == Guid.Empty)
            {
                var error = new NullOrEmptyPropertyError(person.ParentId, "ParentId");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.CategoryId == Guid.Empty)
            {
                var error = new NullOrEmptyPropertyError(person.CategoryId, "CategoryId");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (!_personCategoryNameId.ContainsKey(person.CategoryId))
            {
                var error = new WrongCategoryError(person.Id, person.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (existingPerson == null)
            {
                var error = new EntityDoesNotExistError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // The update fails only when the stored person and the incoming one are both archived;
            // an update that clears Archived on an archived person passes this check.
            if (existingPerson.Archived && person.Archived)
            {
                var error = new EntityIsArchivedError(existingPerson.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // Compares against the stored parent, so a Root update must repeat its current
            // ParentId.
            if (person.CategoryId == PersonCategory.Root && !person.ParentId.Equals(existingPerson.ParentId))
            {
                var error = new CannotChangeRootParentError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // The parent may be null here; the next checks allow that only for Root.
            var parent = _connector.Persons.GetPerson(person.ParentId);
            if (person.CategoryId == PersonCategory.Root && person.Archived)
            {
                var error = new ArchiveOrDeleteRootError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (parent == null && person.CategoryId != PersonCategory.Root)
            {
                var error = new ParentMissingError(person.Id, person.ParentId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // An archived parent fails even when the update leaves the parent unchanged.
            if (parent != null && parent.Archived)
            {
                var error = new ParentIsArchivedError(person.Id, person.ParentId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // Here Name must be a string: "as string" gives null for any other type, and a missing
            // key leaves obj null, and both cases fail.
            person.Data.TryGetValue(_requiredKey, out var obj);
            if (string.IsNullOrWhiteSpace(obj as string))
            {
                var error = new RequiredDataError(person.Id, _requiredKey);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.Data.ContainsKey(_reservedKey))
            {
                var error = new ReservedDataError(person.Id, _reservedKey);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // The type check applies only when both the stored and the incoming person have a
            // login, so adding or removing a login passes. Unlike create, update checks neither
            // account uniqueness nor Hash and Salt.
            if (person.Data.TryGetValue("auth_Login", out var personauth) && existingPerson.Data.TryGetValue("auth_Login", out var existingPersonauth))
            {
                if (((Authentication)personauth).Type != ((Authentication)existingPersonauth).Type)
                {
                    var error = new CannotChangeAuthenticationTypeError(person.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
            // Catches a node made its own parent or, when it moves, the child of one of its
            // descendants; only a move loads the subtree.
            if (person.ParentId.Equals(person.Id) || !person.ParentId.Equals(existingPerson.ParentId) && _connector.Persons.LoadPersonsSubtreeBasic(person.Id).Exists(p => p.Id.Equals(person.ParentId)))
            {
                var error = new CircularReferenceError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // Only a person whose stored category is already Root may carry the Root category.
            if (person.CategoryId.Equals(PersonCategory.Root) && existingPerson.CategoryId != PersonCategory.Root)
            {
                var error = new RootAlreadyExistsError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // Updates to the RoleRoot and GroupRoot ids are refused whatever they change, and they
            // report the same error as archiving or deleting a root.
            if (person.Id == EntityRoot.RoleRoot)
            {
                var error = new ArchiveOrDeleteRootError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.Id == EntityRoot.GroupRoot)
            {
                var error = new ArchiveOrDeleteRootError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // A null parent reaches this point only for Root, which skips the nesting check.
            if (parent != null && !_categoryChecker.CanAddUnder(person, parent))
            {
                var error = new WrongCategoryUnderError(person.Id, person.CategoryId, parent.Id, parent.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // A change of category needs the checker's approval for that pair of categories; an
            // unchanged category skips the call.
            if (existingPerson.CategoryId != person.CategoryId &&
                !_categoryChecker.CanChangeCategory(existingPerson.CategoryId, person.CategoryId))
            {
                var error = new CannotChangeCategoryError(person.Id, existingPerson.CategoryId,
                    person.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            foreach (var propName in _documentProps)
            {
                if (person.Data.TryGetValue(propName, out var docObj))
                {
                    var doc = (SimpleDocument)docObj;
                    foreach (var key in _reservedDataKeysForDocument)
                    {
                        if (doc.Properties != null && doc.Properties.ContainsKey(key))
                        {
                            var error = new ReservedDataError(person.Id, key);
                            _log.Validation(error.Code, error.Description);
                            throw new ValidationException(error);
                        }
                    }
                    // A null or empty payload skips decoding on update, so a document carrying
                    // only properties passes; create rejects such a payload.
                    if (doc.Payload != null && doc.Payload.Length > 0)
                    {
                        try
                        {
                            using (Stream stream = new MemoryStream(doc.Payload))
                            using (Image.FromStream(stream))
                            {
                            }
                        }
                        catch (Exception)
                        {
                            var error = new InvalidImageFormatError(person.Id);
                            _log.Validation(error.Code, error.Description);
                            throw new ValidationException(error);
                        }
                    }
                }
            }
            if (person.Credentials != null)
            {
                foreach (var cred in person.Credentials)
                {
                    if (cred.OwnerId != Guid.Empty && cred.OwnerId != EntityRoot.Person)
                    {
                        var credOwner = _connector.Persons.GetPerson(cred.OwnerId);
                        // The person itself exists by now, and stays an owner as create allows.
                        if (credOwner != null)
                        {
                            // A stored owner is accepted when it is a Company or when it is this
                            // same person.
                            if (credOwner.CategoryId != PersonCategory.Company && cred.OwnerId != person.Id)
                            {
                                var error = new IncorrectOwnerError(cred.Id, cred.OwnerId);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }
                        }
                        else
                        {
                            // On update a non-existing owner must be a visitor reception; unlike
                            // create, a company person does not make it acceptable.
                            if (_connector.VisitorModule.Receptions.Get(cred.OwnerId) == null)
                            {
                                var error = new IncorrectOwnerError(cred.Id, cred.OwnerId);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }
                        }
                    }
                    // Same holder rule as create: a credential other than a card needs a Person,
                    // ManagerEmployee, ExternalEmployee or Vehicle holder.
                    if (cred.CategoryId != CredentialCategory.Card && person.CategoryId != PersonCategory.Person &&
                        person.CategoryId != PersonCategory.ManagerEmployee &&
                        person.CategoryId != PersonCategory.ExternalEmployee &&
                        person.CategoryId != PersonCategory.Vehicle)
                    {
                        var error = new InvalidCredentialHolderError(cred.Id, person.Id);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                    // Every credential needs a non-blank Code; unlike create, update does not
                    // check card codes for digits.
                    if (String.IsNullOrWhiteSpace(cred.Code))
                    {
                        var error = new NullOrEmptyPropertyError(cred.Id, "Code");
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }

                    // A card's type must still be enabled at update time, so a card whose type was
                    // later disabled fails here.
                    if (cred.CategoryId == CredentialCategory.Card &&
                        !_connector.Credentials.GetEnabledCardTypes().ContainsKey(cred.CardTypeId))
                    {
                        var error = new InvalidCredentialTypeError(cred.Id, cred.CardTypeId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }

                    // Same finger rules as create: a null collection counts as empty, and a
                    // duplicate type is reported before a None type.
                    if (cred.CategoryId == CredentialCategory.Fingerprint && cred.Data.ContainsKey("Fingers"))
                    {
                        var fingers = ((FingerCollection)cred.Data["Fingers"])?.Fingers ?? new List<Finger>();
                        foreach (var finger in fingers)
                        {
                            if (fingers.Where(f => f.FingerType == finger.FingerType).ToList().Count > 1)
                            {
                                var error = new DuplicityFingersError(cred.Id, finger.FingerType);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }

                            if (finger.FingerType.Equals(FingerType.None))
                            {
                                var error = new CannotCreateFingerTypeNone(cred.Id);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }
                        }
                    }
                }
            }
            // A PersonRef on update must keep its PersonId and its stored data, may not be
            // archived, and may hold no credentials.
            if (person.CategoryId == PersonCategory.PersonRef)
            {
                if (!person.Data.ContainsKey(_requiredKeyForPersonRef))
                {
                    var error = new RequiredDataError(person.Id, _requiredKeyForPersonRef);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // Both sides are parsed from their ToString, so a Guid and its string form compare
                // equal. Text that is not a Guid throws FormatException, and a stored person
                // without PersonId throws KeyNotFoundException.
                if (!Guid.Parse(person.Data[_requiredKeyForPersonRef].ToString())
                    .Equals(Guid.Parse(existingPerson.Data[_requiredKeyForPersonRef].ToString())))
                {
                    var error = new CannotChangeReferencedEntityError(person.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // Same underscore rule as create: a key such as "auth_Login" fails here.
                if (person.Data.Keys.Any(k => k.Contains("_")))
                {
                    var error = new CannotChangeReferencedEntityError(person.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                if (person.Data.TryGetValue("#Photo", out _))
                {
                    var error = new CannotChangeReferencedEntityError(person.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // A reference cannot be archived through an update; AssertCanArchivePerson refuses
                // it as well.
                if (person.Archived)
                {
                    var error = new CannotArchiveReferenceEntityError(person.Id, person.CategoryId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // Any credential on a PersonRef fails, and it is reported as a
                // NullOrEmptyPropertyError on "Credentials".
                if (!person.Credentials.IsNullOrEmpty())
                {
                    var error = new NullOrEmptyPropertyError(person.Id, "Credentials");
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // Data must have the same key count and, below, each value equal to the stored one;
                // a key absent from the stored data throws KeyNotFoundException.
                if (person.Data.Count != existingPerson.Data.Count)
                {
                    var error = new CannotChangeReferencedEntityError(person.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // object.Equals compares strings and boxed values by value, but other objects by
                // their own Equals, which may be reference equality. For example, Name "A" matches
                // a stored "A".
                foreach (var key in person.Data.Keys.ToList())
                {
                    if (!Equals(person.Data[key], existingPerson.Data[key]))
                    {
                        var error = new CannotChangeReferencedEntityError(person.Id);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the person passed in and makes no connector call: null, Root, PersonRef,
        /// Role and Group are refused, and any other category may be archived.
        /// </summary>
        public void AssertCanArchivePerson(RawPerson person)
        {
            if (person == null)
            {
                // A null person is reported as not existing, with no id to name.
                var error = new EntityDoesNotExistError();
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.CategoryId == PersonCategory.Root)
            {
                var error = new ArchiveOrDeleteRootError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.CategoryId == PersonCategory.PersonRef || person.CategoryId == PersonCategory.Role ||
                person.CategoryId == PersonCategory.Group)
            {
                var error = new CannotArchiveReferenceEntityError(person.Id, person.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// Delete refuses a null person and Root, needs a PersonRef to carry PersonId, and refuses
        /// a Role whose loaded subtree has more than one entry.
        /// </summary>
        public void AssertCanDeletePerson(RawPerson person)
        {
            if (person == null)
            {
                var error = new EntityDoesNotExistError();
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.CategoryId == PersonCategory.Root)
            {
                var error = new ArchiveOrDeleteRootError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // Only the presence of PersonId is checked here; its value is not parsed or looked up.
            if (person.CategoryId == PersonCategory.PersonRef &&
                !person.Data.ContainsKey(_requiredKeyForPersonRef))
            {
                var error = new RequiredDataError(person.Id, _requiredKeyForPersonRef);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // The subtree is loaded only for Role persons, because the && skips the call for every
            // other category.
            if (person.CategoryId == PersonCategory.Role && _connector.Persons.LoadPersonsSubtree(person.Id).Count > 1)
            {
                var error = new CannotDeleteEntityError(person.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// Restore needs a stored, non-archived parent before its category is checked. For example,
        /// a Role under a missing parent reports ParentMissingError rather than
        /// CannotRestoreEntityError.
        /// </summary>
        public void AssertCanRestorePerson(RawPerson person)
        {
            if (person == null)
            {
                var error = new EntityDoesNotExistError();
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            var parent = _connector.Persons.GetPerson(person.ParentId);
            if (parent == null)
            {
                var error = new ParentMissingError(person.Id, person.ParentId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (parent.Archived)
            {
                var error = new ParentIsArchivedError(person.Id, parent.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (person.CategoryId == PersonCategory.PersonRef || person.CategoryId == PersonCategory.Role ||
                person.CategoryId == PersonCategory.Group)
            {
                var error = new CannotRestoreEntityError(person.Id, person.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// One static logger is shared by every instance, and every check logs through it before
        /// throwing.
        /// </summary>
        private static readonly Logger _log = Log.CreateLogger(typeof(PersonRepository).FullName);
        /// <summary>
        /// Create and update both require this data key, though they test its value differently.
        /// </summary>
        private static readonly string _requiredKey = "Name";
        /// <summary>
        /// Holds the id of the person a PersonRef points to.
        /// </summary>
        private static readonly string _requiredKeyForPersonRef = "PersonId";
        /// <summary>
        /// Refused as a data key; a photo is sent under "#Photo" in _documentProps instead.
        /// </summary>
        private static readonly string _reservedKey = "Photo";
        /// <summary>
        /// Keys refused inside a document's Properties; they are tested in this order, and the
        /// first one present is reported.
        /// </summary>
        private static readonly string[] _reservedDataKeysForDocument =
            {"Hash", "Name", "FileName", "MediaType", "Length", "Hash"};
        /// <summary>
        /// Data keys whose values are read as SimpleDocument and checked as images; this set holds
        /// only "#Photo".
        /// </summary>
        private static readonly HashSet<string> _documentProps = new HashSet<string>(new string[] { "#Photo" });
        /// <summary>
        /// Properties read by reflection from a forms-authentication login on create; a null value
        /// for either one fails.
        /// </summary>
        private static readonly string[] _requiredFormAuthProps = { "Hash", "Salt" };
    }
}
