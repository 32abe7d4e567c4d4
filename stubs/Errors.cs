// Stand-in for the host's validation errors (Norvivia.C4.SimpleInterfaces.Errors): one class per error the validators create; the description is made from the arguments.
using System;

namespace Norvivia.C4.SimpleInterfaces.Errors
{
    public abstract class Error
    {
        protected Error(string description)
        {
            Description = description;
        }

        public string Code => GetType().Name;

        public string Description { get; }
    }

    public class ValidationException : Exception
    {
        public ValidationException(Error error) : base(error.Description)
        {
            Error = error;
        }

        public Error Error { get; }
    }

    public class ArchiveOrDeleteRootError : Error { public ArchiveOrDeleteRootError(Guid id) : base($"Root '{id}' cannot be archived, deleted or updated.") { } }
    public class AuthenticationUsernameAlreadyExistsError : Error { public AuthenticationUsernameAlreadyExistsError(string account) : base($"Account '{account}' already exists.") { } }
    public class CanAddUnderError : Error { public CanAddUnderError(Guid id, Guid parentId) : base($"'{id}' cannot be added under '{parentId}'.") { } }
    public class CannotArchiveReferenceEntityError : Error { public CannotArchiveReferenceEntityError(Guid id, Guid categoryId) : base($"'{id}' of category '{categoryId}' cannot be archived.") { } }
    public class CannotChangeAuthenticationTypeError : Error { public CannotChangeAuthenticationTypeError(Guid id) : base($"The authentication type of '{id}' cannot change.") { } }
    public class CannotChangeCardTypeIdError : Error { public CannotChangeCardTypeIdError(Guid id) : base($"The card type of '{id}' cannot change.") { } }
    public class CannotChangeCategoryError : Error { public CannotChangeCategoryError(Guid id, Guid oldCategoryId, Guid newCategoryId) : base($"'{id}' cannot change category from '{oldCategoryId}' to '{newCategoryId}'.") { } }
    public class CannotChangeCredentialHolderError : Error { public CannotChangeCredentialHolderError(Guid id) : base($"The holder of '{id}' cannot change.") { } }
    public class CannotChangeReferencedEntityError : Error { public CannotChangeReferencedEntityError(Guid id) : base($"The entity referenced by '{id}' cannot change.") { } }
    public class CannotChangeRootCategoryError : Error { public CannotChangeRootCategoryError(Guid id) : base($"The category of root '{id}' cannot change.") { } }
    public class CannotChangeRootParentError : Error { public CannotChangeRootParentError(Guid id) : base($"The parent of root '{id}' cannot change.") { } }
    public class CannotCreateFingerTypeNone : Error { public CannotCreateFingerTypeNone(Guid id) : base($"'{id}' has a finger of type None.") { } }
    public class CannotDeleteEntityError : Error { public CannotDeleteEntityError(Guid id) : base($"'{id}' cannot be deleted.") { } }
    public class CannotDeleteMergedCredentialError : Error { public CannotDeleteMergedCredentialError(Guid id) : base($"Merged credential '{id}' cannot be deleted.") { } }
    public class CannotDeleteSystemReceptionError : Error { public CannotDeleteSystemReceptionError(Guid id) : base($"System reception '{id}' cannot be deleted.") { } }
    public class CannotRestoreEntityError : Error { public CannotRestoreEntityError(Guid id, Guid categoryId) : base($"'{id}' of category '{categoryId}' cannot be restored.") { } }
    public class CircularReferenceError : Error { public CircularReferenceError(Guid id) : base($"'{id}' cannot be its own parent.") { } }
    public class CombinationIdDoesNotExistError : Error { public CombinationIdDoesNotExistError(Guid combinationId) : base($"Combination '{combinationId}' does not exist.") { } }
    public class CredentialHolderDoesNotExistError : Error { public CredentialHolderDoesNotExistError(Guid id, Guid holderId) : base($"Holder '{holderId}' of '{id}' does not exist.") { } }
    public class DeleteActiveVisitError : Error { public DeleteActiveVisitError(Guid visitorId, Guid visitId) : base($"Visitor '{visitorId}' has visit '{visitId}'.") { } }
    public class DeleteRunningDeviceError : Error { public DeleteRunningDeviceError(Guid id) : base($"Device '{id}' is running.") { } }
    public class DuplicityCombinationIdError : Error { public DuplicityCombinationIdError(Guid combinationId) : base($"Combination '{combinationId}' is already used.") { } }
    public class DuplicityEntityReferenceError : Error { public DuplicityEntityReferenceError(Guid id, Guid parentId, Guid referencedId) : base($"'{parentId}' already holds a reference to '{referencedId}' ('{id}').") { } }
    public class DuplicityFingersError : Error { public DuplicityFingersError(Guid id, FingerType fingerType) : base($"'{id}' has finger {fingerType} more than once.") { } }
    public class EntityAlreadyExistsError : Error { public EntityAlreadyExistsError(Guid id) : base($"'{id}' already exists.") { } }
    public class EntityDoesNotExistError : Error
    {
        public EntityDoesNotExistError() : base("The entity does not exist.") { }
        public EntityDoesNotExistError(Guid id) : base($"'{id}' does not exist.") { }
    }
    public class EntityIsArchivedError : Error { public EntityIsArchivedError(Guid id) : base($"'{id}' is archived.") { } }
    public class IncorrectOwnerError : Error { public IncorrectOwnerError(Guid id, Guid ownerId) : base($"'{ownerId}' cannot own '{id}'.") { } }
    public class InvalidCardNumberError : Error { public InvalidCardNumberError(Guid id) : base($"The card number of '{id}' is not all digits.") { } }
    public class InvalidCredentialForEntityError : Error { public InvalidCredentialForEntityError(Guid id, Guid credentialCategoryId, Guid categoryId) : base($"'{id}' of category '{categoryId}' cannot hold a credential of category '{credentialCategoryId}'.") { } }
    public class InvalidCredentialHolderError : Error { public InvalidCredentialHolderError(Guid id, Guid holderId) : base($"'{holderId}' cannot hold '{id}'.") { } }
    public class InvalidCredentialTypeError : Error { public InvalidCredentialTypeError(Guid id, Guid typeId) : base($"Type '{typeId}' of '{id}' is not enabled.") { } }
    public class InvalidImageFormatError : Error { public InvalidImageFormatError(Guid id) : base($"The photo of '{id}' is not an image.") { } }
    public class InvalidPropertyError : Error { public InvalidPropertyError(Guid id, string property, Guid categoryId) : base($"'{id}' of category '{categoryId}' cannot have {property}.") { } }
    public class NullOrEmptyPropertyError : Error
    {
        public NullOrEmptyPropertyError(Guid id, string property) : base($"{property} of '{id}' is null or empty.") { }
        public NullOrEmptyPropertyError(Guid id, Guid type, string property) : base($"{property} of the '{type}' login of '{id}' is null or empty.") { }
    }
    public class ParentIsArchivedError : Error { public ParentIsArchivedError(Guid id, Guid parentId) : base($"Parent '{parentId}' of '{id}' is archived.") { } }
    public class ParentMissingError : Error { public ParentMissingError(Guid id, Guid parentId) : base($"Parent '{parentId}' of '{id}' does not exist.") { } }
    public class ReferencedEntityDoesNotExistError : Error { public ReferencedEntityDoesNotExistError(Guid id, Guid referencedId) : base($"'{referencedId}' referenced by '{id}' does not exist.") { } }
    public class RequiredDataError : Error { public RequiredDataError(Guid id, string key) : base($"'{id}' lacks the data '{key}'.") { } }
    public class ReservedDataError : Error { public ReservedDataError(Guid id, string key) : base($"'{id}' uses the reserved key '{key}'.") { } }
    public class RootAlreadyExistsError : Error { public RootAlreadyExistsError(Guid id) : base($"'{id}' cannot be another root.") { } }
    public class TimeFromBiggerToError : Error { public TimeFromBiggerToError(DateTime from, DateTime to) : base($"{to:o} is not later than {from:o}.") { } }
    public class WrongCategoryError : Error { public WrongCategoryError(Guid id, Guid categoryId) : base($"Category '{categoryId}' of '{id}' is unknown.") { } }
    public class WrongCategoryUnderError : Error { public WrongCategoryUnderError(Guid id, Guid categoryId, Guid parentId, Guid parentCategoryId) : base($"'{id}' of category '{categoryId}' cannot be under '{parentId}' of category '{parentCategoryId}'.") { } }
    public class WrongDeviceTypeUnderError : Error { public WrongDeviceTypeUnderError(Guid id, Guid deviceTypeId, Guid parentId, Guid parentDeviceTypeId) : base($"'{id}' of type '{deviceTypeId}' cannot be under '{parentId}' of type '{parentDeviceTypeId}'.") { } }
    public class WrongMessageTypeError : Error { public WrongMessageTypeError(Guid id) : base($"Message '{id}' carries an entity that cannot be sent.") { } }
}
