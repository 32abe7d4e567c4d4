/*
 * Checks whether a credential may be created, updated, deleted, merged into a combination or
 * unmerged, reading current state through the connector's credential, person and reception
 * lookups. Each public method runs its checks in a fixed order and stops at the first failure. On
 * failure it builds a typed error, writes its code and description to the validation log, and
 * throws a ValidationException carrying that error, so the order of the checks decides which error
 * a caller sees. A method that returns normally means every check passed. The only state kept is
 * the connector and the set of known category ids built in the constructor, and nothing is written
 * back through the connector.
 */
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Norvivia.C4.ValidationConnector
{
    internal class CredentialsValidator
    {
        /// <summary>
        /// Static, so every instance shares one logger; its entries carry the full name of the
        /// CredentialRepository type.
        /// </summary>
        private static readonly Logger _log = Log.CreateLogger(typeof(CredentialRepository).FullName);

        private readonly IConnector _connector;
        /// <summary>
        /// Holds every Guid declared as a public static field on CredentialCategory; create rejects
        /// any CategoryId outside this set.
        /// </summary>
        private readonly HashSet<Guid> _credentialCategories;

        internal CredentialsValidator(IConnector connector)
        {
            _connector = connector;
            // Reflection reads each public static field of CredentialCategory whose type is Guid
            // and stores its value. Fields of other types are filtered out, and equal values
            // collapse in the HashSet. The set is built once per instance, so a category added to
            // CredentialCategory is accepted without any change to this class.
            _credentialCategories = new HashSet<Guid>(typeof(CredentialCategory).GetFields(BindingFlags.Public | BindingFlags.Static).Where(fi => fi.FieldType == typeof(Guid)).Select(fi => (Guid)fi.GetValue(null)));
        }

        /// <summary>
        /// holderIdEmpty lets a non-card credential be created with an empty HolderId, because it
        /// skips both the required-holder check and the holder-existence check. Example: a Pin with
        /// an empty HolderId gets past the holder checks when the flag is true, and fails with
        /// NullOrEmptyPropertyError when it is false.
        /// </summary>
        public void AsserCanCreateCredential(RawCredential credential, bool holderIdEmpty = false)
        {
            // An id that is already stored is rejected first, before any other field is looked at.
            if (_connector.Credentials.GetById(credential.Id) != null)
            {
                var error = new EntityAlreadyExistsError(credential.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            if (!_credentialCategories.Contains(credential.CategoryId))
            {
                var error = new WrongCategoryError(credential.Id, credential.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // An empty OwnerId or EntityRoot.Person skips the lookup. Any other owner must be a
            // person whose category is Company, or else a reception in the visitor module. A
            // person of another category fails at once, without the reception lookup being tried.
            if (credential.OwnerId != Guid.Empty && credential.OwnerId != EntityRoot.Person)
            {
                RawPerson owner = _connector.Persons.GetPerson(credential.OwnerId);
                if (owner != null)
                {
                    if (owner.CategoryId != PersonCategory.Company)
                    {
                        var error = new IncorrectOwnerError(credential.Id, credential.OwnerId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
                else if (_connector.VisitorModule.Receptions.Get(credential.OwnerId) == null)
                {
                    var error = new IncorrectOwnerError(credential.Id, credential.OwnerId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }

            // Whitespace-only codes count as empty.
            if (string.IsNullOrWhiteSpace(credential.Code))
            {
                var error = new NullOrEmptyPropertyError(credential.Id, nameof(credential.Code));
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // Only cards are checked against the enabled card types at this point, and the card
            // type id must be a key of that dictionary.
            if (credential.CategoryId == CredentialCategory.Card && !_connector.Credentials.GetEnabledCardTypes().ContainsKey(credential.CardTypeId))
            {
                var error = new InvalidCredentialTypeError(credential.Id, credential.CardTypeId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            if (credential.CategoryId.Equals(CredentialCategory.Fingerprint))
            {
                var supportedTypes = _connector.Credentials.GetEnabledFingerprintTypes();
                var cards = _connector.Credentials.GetEnabledCardTypes();
                // A fingerprint type must be among the enabled fingerprint types and must not also
                // be an enabled card type, so an id shared by both lists is rejected.
                if (!supportedTypes.ContainsKey(credential.CardTypeId) || cards.ContainsKey(credential.CardTypeId))
                {
                    var error = new InvalidCredentialTypeError(credential.Id, credential.CardTypeId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
                // Data may omit Fingers. A value that is not a FingerCollection becomes null
                // through the as-cast, and so does a collection with a null Fingers list; in both
                // cases the per-finger checks are skipped.
                if (credential.Data.TryGetValue("Fingers", out object fingers))
                {
                    var fingerCollection = fingers as FingerCollection;
                    if (fingerCollection != null && fingerCollection.Fingers != null)
                    {
                        List<Finger> fingerList = fingerCollection.Fingers;
                        // For each finger the whole list is rescanned for that finger's type, and
                        // the duplicate check runs before the None check on the same index.
                        // Example: types A, B, A fail at index 0 with DuplicityFingersError for A,
                        // and two None fingers report duplicity rather than the None error.
                        for (int i = 0; i < fingerList.Count; i++)
                        {
                            // Validacion por si en los datos a introducir hay dos dedos del mismo tipo
                            if (fingerList.Where(f => f.FingerType == fingerList[i].FingerType).ToList().Count > 1)
                            {
                                var error = new DuplicityFingersError(credential.Id, fingerList[i].FingerType);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }
                            // No se crea una huella de tipo None
                            if (fingerList[i].FingerType.Equals(FingerType.None))
                            {
                                var error = new CannotCreateFingerTypeNone(credential.Id);
                                _log.Validation(error.Code, error.Description);
                                throw new ValidationException(error);
                            }
                        }
                    }
                }
            }

            // Card and fingerprint credentials need a non-empty Status; other categories may leave
            // it empty.
            if (credential.CategoryId == CredentialCategory.Card || credential.CategoryId == CredentialCategory.Fingerprint)
            {
                if (credential.Status == Guid.Empty)
                {
                    var error = new NullOrEmptyPropertyError(credential.Id, nameof(credential.Status));
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }

            // Cards never need a holder here. Other categories need one unless the caller passed
            // holderIdEmpty.
            if (credential.CategoryId != CredentialCategory.Card && credential.HolderId == Guid.Empty && !holderIdEmpty)
            {
                var error = new NullOrEmptyPropertyError(credential.Id, nameof(credential.HolderId));
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // The lookup runs even when HolderId is empty. Its result feeds both the existence
            // check and the company-holder check below.
            RawPerson holder = _connector.Persons.GetPerson(credential.HolderId);
            // Without parentheses this reads as (HolderId set AND Card) OR (not Card AND not an
            // empty holder that holderIdEmpty let through above), so cards may omit a holder, while
            // every other category must resolve to an existing person.
            if (credential.HolderId != Guid.Empty && credential.CategoryId.Equals(CredentialCategory.Card) || !credential.CategoryId.Equals(CredentialCategory.Card) && (credential.HolderId != Guid.Empty || !holderIdEmpty))
            {
                if (holder == null)
                {
                    var error = new CredentialHolderDoesNotExistError(credential.Id, credential.HolderId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
            // A holder that resolves to a Company person is refused for cards, car licence plates
            // and fingerprints; the update path refuses it for Pin as well.
            if ((credential.HolderId != Guid.Empty && holder != null) && 
                (credential.CategoryId.Equals(CredentialCategory.Card) || 
                                  credential.CategoryId.Equals(CredentialCategory.CarLicensePlate) ||
                                  credential.CategoryId.Equals(CredentialCategory.Fingerprint)) &&
                holder.CategoryId.Equals(PersonCategory.Company))
            {
                var error = new InvalidCredentialHolderError(credential.Id, credential.HolderId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // EntityRoot.Person got past the owner check above because that value skips the
            // lookup, so for plates and fingerprints it is rejected here. Cards and other
            // categories may keep it.
            if (credential.CategoryId.Equals(CredentialCategory.CarLicensePlate) || credential.CategoryId.Equals(CredentialCategory.Fingerprint))
            {
                if (credential.OwnerId.Equals(EntityRoot.Person))
                {
                    var error = new IncorrectOwnerError(credential.Id, credential.OwnerId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
        }

        /// <summary>
        /// Validates an update against the stored record. The category may not change, and neither
        /// may the card type of a card or fingerprint, or the holder of a non-card credential.
        /// Unlike create, there is no holderIdEmpty option, so every non-card credential must name
        /// an existing holder.
        /// </summary>
        public void AsserCanUpdateCredential(RawCredential credential)
        {
            // The stored record is the baseline for every comparison below, and a missing one ends
            // validation.
            RawCredential oldCredential = _connector.Credentials.GetById(credential.Id);
            if (oldCredential == null)
            {
                var error = new EntityDoesNotExistError(credential.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            if (credential.CategoryId != oldCredential.CategoryId)
            {
                var error = new CannotChangeCategoryError(credential.Id, oldCredential.CategoryId, credential.CategoryId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // Looked up before the other checks but used only from the holder-existence check
            // onward.
            RawPerson holder = _connector.Persons.GetPerson(credential.HolderId);
            // Same owner rule as on create: an empty id or EntityRoot.Person skips the check, and
            // any other owner must be a company person or a reception.
            if (credential.OwnerId != Guid.Empty && credential.OwnerId != EntityRoot.Person)
            {
                RawPerson owner = _connector.Persons.GetPerson(credential.OwnerId);
                if (owner != null)
                {
                    if (owner.CategoryId != PersonCategory.Company)
                    {
                        var error = new IncorrectOwnerError(credential.Id, credential.OwnerId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
                else 
                {
                    if (_connector.VisitorModule.Receptions.Get(credential.OwnerId) == null)
                    {
                        var error = new IncorrectOwnerError(credential.Id, credential.OwnerId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(credential.Code))
            {
                var error = new NullOrEmptyPropertyError(credential.Id, nameof(credential.Code));
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            if (credential.CategoryId == CredentialCategory.Card || credential.CategoryId == CredentialCategory.Fingerprint)
            {
                // The card type is compared only with the stored value here, not with the enabled
                // type lists.
                if (credential.CardTypeId != oldCredential.CardTypeId)
                {
                    var error = new CannotChangeCardTypeIdError(credential.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }

            if (credential.CategoryId == CredentialCategory.Card || credential.CategoryId == CredentialCategory.Fingerprint)
            {
                if (credential.Status == Guid.Empty)
                {
                    var error = new NullOrEmptyPropertyError(credential.Id, nameof(credential.Status));
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }

            if (credential.CategoryId != CredentialCategory.Card)
            {
                // Among non-card categories only fingerprints may keep an owner. Any other
                // non-empty OwnerId is rejected, even one that passed the owner check above.
                if (!credential.CategoryId.Equals(CredentialCategory.Fingerprint) && credential.OwnerId != Guid.Empty)
                {
                    var error = new IncorrectOwnerError(credential.Id, credential.OwnerId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }

                if (credential.HolderId == Guid.Empty)
                {
                    var error = new NullOrEmptyPropertyError(credential.Id, nameof(credential.HolderId));
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }

                // The holder of a stored non-card credential is fixed, while a card may change its
                // holder.
                if (credential.HolderId != oldCredential.HolderId)
                {
                    var error = new CannotChangeCredentialHolderError(credential.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }

                // Unlike on create, the value is cast directly, so data under "Fingers" that is
                // not a FingerCollection throws InvalidCastException; a null value or Fingers list,
                // as on create, skips the per-finger checks.
                if (credential.CategoryId == CredentialCategory.Fingerprint && credential.Data.ContainsKey("Fingers"))
                {
                    List<Finger> fingerList = ((FingerCollection)credential.Data["Fingers"])?.Fingers ?? new List<Finger>();
                    // The order matches create: the duplicate check comes before the None check,
                    // so the first finger whose type repeats is the one reported.
                    foreach(Finger finger in fingerList)
                    {
                        // Validacion por si en los datos a introducir hay dos dedos del mismo tipo
                        if (fingerList.Where(f => f.FingerType == finger.FingerType).ToList().Count > 1)
                        {
                            var error = new DuplicityFingersError(credential.Id, finger.FingerType);
                            _log.Validation(error.Code, error.Description);
                            throw new ValidationException(error);
                        }
                        // No se actualiza a una huella de tipo None
                        if (finger.FingerType.Equals(FingerType.None))
                        {
                            var error = new CannotCreateFingerTypeNone(credential.Id);
                            _log.Validation(error.Code, error.Description);
                            throw new ValidationException(error);
                        }
                    }
                }
            }

            // An empty HolderId on a non-card credential already failed above, so a null holder
            // here means the id names no person. Cards are checked only when a holder is given.
            if (credential.HolderId != Guid.Empty && credential.CategoryId.Equals(CredentialCategory.Card) || !credential.CategoryId.Equals(CredentialCategory.Card))
            {
                if (holder == null)
                {
                    var error = new CredentialHolderDoesNotExistError(credential.Id, credential.HolderId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
            // Same company-holder rule as on create, with Pin added to the refused categories.
            if ((credential.HolderId != Guid.Empty && holder != null) &&
                 (credential.CategoryId.Equals(CredentialCategory.Card) ||
                  credential.CategoryId.Equals(CredentialCategory.Pin) ||
                  credential.CategoryId.Equals(CredentialCategory.CarLicensePlate) ||
                  credential.CategoryId.Equals(CredentialCategory.Fingerprint)) &&
                  holder.CategoryId.Equals(PersonCategory.Company))
            {
                var error = new InvalidCredentialHolderError(credential.Id, credential.HolderId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// Only existence and merge state are checked, both on the stored record.
        /// </summary>
        public void AsserCanDeleteCredential(RawCredential credential)
        {
            RawCredential oldCredential = _connector.Credentials.GetById(credential.Id);
            if (oldCredential == null)
            {
                var error = new EntityDoesNotExistError(credential.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // The stored CombinationId is read, since the passed credential may carry only the id.
            if (oldCredential.CombinationId != Guid.Empty)
            {
                var error = new CannotDeleteMergedCredentialError(credential.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// The checks run in this order: a non-empty combination id, one shared holder across the
        /// list, every credential stored, and a combination id not yet used by any stored
        /// credential. Holders are compared on the passed values, not on the stored records. An
        /// empty list passes both loops and reaches only the combination id checks.
        /// </summary>
        public void AsserCanMergeCredential(List<RawCredential> credentials, Guid combinationId)
        {
            if (combinationId == Guid.Empty)
            {
                var error = new NullOrEmptyPropertyError(combinationId, "CombinationId");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // The first credential's holder is the reference, and FirstOrDefault gives Guid.Empty
            // for an empty list. Example: holders X, X, Y fail on the third credential with
            // RequiredDataError.
            var holderId = credentials.Select(c => c.HolderId).FirstOrDefault();
            foreach (RawCredential credential in credentials)
            {
                if (!credential.HolderId.Equals(holderId))
                {
                    var error = new RequiredDataError(credential.Id, nameof(credential.HolderId));
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
            foreach (RawCredential credential in credentials)
            {
                // Existence is checked only after all holders match, so a list that mixes holders
                // and unknown ids reports the holder error.
                if (_connector.Credentials.GetById(credential.Id) == null)
                {
                    var error = new EntityDoesNotExistError(credential.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }

            // Scans every stored credential. Because combinationId is known to be non-empty at
            // this point, filtering out empty ids does not change the outcome; it only drops
            // credentials that are not merged.
            if (_connector.Credentials.GetAll().Where(c => c.CombinationId != Guid.Empty).Select(c => c.CombinationId).ToList().Any(id => id == combinationId))
            {
                var error = new DuplicityCombinationIdError(combinationId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// Passes only when some stored credential carries this combination id.
        /// </summary>
        public void AssertCanUnmergeCredential(Guid combinationId)
        {
            // Empty ids are filtered out before the match, so Guid.Empty always fails with
            // CombinationIdDoesNotExistError.
            if (!_connector.Credentials.GetAll().Where(c => c.CombinationId != Guid.Empty).Select(c => c.CombinationId).ToList().Any(id => id == combinationId))
            {
                var error = new CombinationIdDoesNotExistError(combinationId);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }
    }
}
