/*
 * Tests that persons are refused or accepted by the repository of a connector from Seed.Connect.
 * Each theory starts from one valid entity, breaks it in one way picked by the rule string, and
 * hands the call and the expected error type to Seed.Refused. The facts take the allowed paths and
 * read the entities back with GetPerson. The helpers Card, Fingerprint and Reference build
 * credentials and reference entities with fresh ids, so cases can add them without clashing. Some
 * cases archive, create or import entities before the call under test, and they depend on that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// PersonsValidator's refusals, in the order it checks them.
    /// </summary>
    public class PersonRuleTests
    {
        /// <summary>
        /// xUnit creates a new instance of the test class for each test case, so this initializer
        /// runs once per case and every case gets a connector of its own from Seed.Connect.
        /// </summary>
        private readonly ValidationConnector _connector = Seed.Connect();

        private IPersonRepository Persons => _connector.Persons;

        /// <summary>
        /// Each call gets a new Guid, so two cards never share an Id. The code defaults to "1", and
        /// "credential without code" passes " " to get a whitespace-only code.
        /// </summary>
        private static RawCredential Card(string code = "1") => new RawCredential { Id = Guid.NewGuid(), CategoryId = CredentialCategory.Card, CardTypeId = Seed.CardType, Code = code };

        /// <summary>
        /// Each argument becomes one Finger in the FingerCollection under the "Fingers" key. With
        /// no arguments the list is empty, not null, which is why the acceptance fact sets Fingers
        /// to null itself.
        /// </summary>
        private static RawCredential Fingerprint(params FingerType[] fingers) => new RawCredential
        {
            Id = Guid.NewGuid(), CategoryId = CredentialCategory.Fingerprint, Code = "f",
            Data = { ["Fingers"] = new FingerCollection { Fingers = fingers.Select(f => new Finger { FingerType = f }).ToList() } }
        };

        /// <summary>
        /// Builds a PersonRef named "Ref" under Seed.Role.
        /// </summary>
        private static RawPerson Reference(Guid? personId)
        {
            var reference = new RawPerson { Id = Guid.NewGuid(), ParentId = Seed.Role, CategoryId = PersonCategory.PersonRef, Data = { ["Name"] = "Ref" } };
            // The "PersonId" key is only added when an id is given, so Reference(null) leaves the
            // key out instead of storing a null value.
            if (personId.HasValue)
                reference.Data["PersonId"] = personId.Value;
            return reference;
        }

        [Theory]
        [InlineData("empty id", typeof(NullOrEmptyPropertyError))]
        [InlineData("empty parent", typeof(NullOrEmptyPropertyError))]
        [InlineData("empty category", typeof(NullOrEmptyPropertyError))]
        [InlineData("unknown category", typeof(WrongCategoryError))]
        [InlineData("existing id", typeof(EntityAlreadyExistsError))]
        [InlineData("missing parent", typeof(ParentMissingError))]
        [InlineData("archived parent", typeof(ParentIsArchivedError))]
        [InlineData("no name", typeof(RequiredDataError))]
        [InlineData("Photo key", typeof(ReservedDataError))]
        [InlineData("login without account", typeof(NullOrEmptyPropertyError))]
        [InlineData("login taken", typeof(AuthenticationUsernameAlreadyExistsError))]
        [InlineData("forms login without hash", typeof(NullOrEmptyPropertyError))]
        [InlineData("root", typeof(RootAlreadyExistsError))]
        [InlineData("role under persons", typeof(WrongCategoryUnderError))]
        [InlineData("reserved document property", typeof(ReservedDataError))]
        [InlineData("photo not an image", typeof(InvalidImageFormatError))]
        [InlineData("owner not a company", typeof(IncorrectOwnerError))]
        [InlineData("pin on a company", typeof(InvalidCredentialHolderError))]
        [InlineData("credential without code", typeof(NullOrEmptyPropertyError))]
        [InlineData("card type not enabled", typeof(InvalidCredentialTypeError))]
        [InlineData("fingers twice", typeof(DuplicityFingersError))]
        [InlineData("finger none", typeof(CannotCreateFingerTypeNone))]
        [InlineData("department with credentials", typeof(InvalidPropertyError))]
        [InlineData("reference with credentials", typeof(InvalidPropertyError))]
        [InlineData("reference without person", typeof(RequiredDataError))]
        [InlineData("reference to nobody", typeof(ReferencedEntityDoesNotExistError))]
        [InlineData("reference with an underscore key", typeof(CannotChangeReferencedEntityError))]
        public void Create_refuses(string rule, Type error)
        {
            // This person is valid as it stands: category Person under EntityRoot.Person, named
            // "Eva". Each case below changes one thing, or swaps in a whole other entity, so that
            // only the listed error applies.
            var person = new RawPerson { Id = Guid.NewGuid(), ParentId = EntityRoot.Person, CategoryId = PersonCategory.Person, Data = { ["Name"] = "Eva" } };
            switch (rule)
            {
                case "empty id": person.Id = Guid.Empty; break;
                case "empty parent": person.ParentId = Guid.Empty; break;
                case "empty category": person.CategoryId = Guid.Empty; break;
                case "unknown category": person.CategoryId = Guid.NewGuid(); break;
                case "existing id": person.Id = Seed.Admin; break;
                case "missing parent": person.ParentId = Guid.NewGuid(); break;
                // The company is archived in the store before it becomes the parent, so the parent
                // exists but is archived.
                case "archived parent":
                    Persons.ArchivePerson(Persons.GetPerson(Seed.Company));
                    person.ParentId = Seed.Company;
                    break;
                // A whitespace-only name is expected to count as no name.
                case "no name": person.Data["Name"] = " "; break;
                // A plain "Photo" key is reserved. Photos go under "#Photo" as a SimpleDocument,
                // as in the two cases further down.
                case "Photo key": person.Data["Photo"] = Seed.Png; break;
                case "login without account": person.Data["auth_Login"] = new Authentication { Type = AuthenticationType.FormsAuthentication }; break;
                // Account "admin" is expected to be in use already, so this login is complete
                // apart from that clash.
                case "login taken": person.Data["auth_Login"] = new Authentication { Type = AuthenticationType.FormsAuthentication, Account = "admin", Hash = "h", Salt = "s" }; break;
                // Account and Salt are set but Hash is not, so only the missing hash can be
                // refused.
                case "forms login without hash": person.Data["auth_Login"] = new Authentication { Type = AuthenticationType.FormsAuthentication, Account = "eva", Salt = "s" }; break;
                case "root": person.CategoryId = PersonCategory.Root; break;
                case "role under persons": person.CategoryId = PersonCategory.Role; break;
                // The payload is a real PNG, so only the "MediaType" entry in Properties can cause
                // the refusal.
                case "reserved document property": person.Data["#Photo"] = new SimpleDocument { Payload = Seed.Png, Properties = new Dictionary<string, string> { ["MediaType"] = "image/png" } }; break;
                // Three arbitrary bytes are not a recognisable image, so the photo is refused on
                // format.
                case "photo not an image": person.Data["#Photo"] = new SimpleDocument { Payload = new byte[] { 1, 2, 3 } }; break;
                case "owner not a company":
                    person.Credentials = new List<RawCredential> { Card() };
                    // The owner is Seed.Admin, which is a person and not a company. The acceptance
                    // fact shows that the holder itself may be the owner.
                    person.Credentials[0].OwnerId = Seed.Admin;
                    break;
                case "pin on a company":
                    // The entity becomes a company so that a Pin credential is put on a holder of
                    // the wrong kind.
                    person.CategoryId = PersonCategory.Company;
                    person.Credentials = new List<RawCredential> { new RawCredential { Id = Guid.NewGuid(), CategoryId = CredentialCategory.Pin, Code = "1" } };
                    break;
                case "credential without code": person.Credentials = new List<RawCredential> { Card(" ") }; break;
                case "card type not enabled":
                    person.Credentials = new List<RawCredential> { Card() };
                    // A new random card type id cannot be among the enabled card types.
                    person.Credentials[0].CardTypeId = Guid.NewGuid();
                    break;
                case "fingers twice": person.Credentials = new List<RawCredential> { Fingerprint(FingerType.LeftThumb, FingerType.LeftThumb) }; break;
                case "finger none": person.Credentials = new List<RawCredential> { Fingerprint(FingerType.None) }; break;
                case "department with credentials":
                    // The department is also moved under Seed.Company, so the only thing wrong
                    // with it is the credential.
                    person.CategoryId = PersonCategory.Department;
                    person.ParentId = Seed.Company;
                    person.Credentials = new List<RawCredential> { Card() };
                    break;
                case "reference with credentials":
                    // Reference(Seed.Admin) is otherwise valid, so only the credential is wrong.
                    person = Reference(Seed.Admin);
                    person.Credentials = new List<RawCredential> { Card() };
                    break;
                case "reference without person": person = Reference(null); break;
                case "reference to nobody": person = Reference(Guid.NewGuid()); break;
                case "reference with an underscore key":
                    person = Reference(Seed.Admin);
                    // Adding any key that starts with "inh_" is expected to count as changing the
                    // referenced entity.
                    person.Data["inh_Language"] = "Language.en-GB";
                    break;
            }

            // The case's entity and the expected error type go to Seed.Refused as a deferred
            // CreatePerson call.
            Seed.Refused(error, () => Persons.CreatePerson(person));
        }

        [Fact]
        public void Create_and_update_accept_a_reference_a_credential_owned_by_the_person_itself_and_a_fingerprint_without_finger_list()
        {
            // A reference is created alone first, before the person that carries the unusual
            // credentials.
            var reference = Reference(Seed.Admin);
            Persons.CreatePerson(reference);
            var person = new RawPerson { Id = Guid.NewGuid(), ParentId = EntityRoot.Person, CategoryId = PersonCategory.Person, Data = { ["Name"] = "Eva" }, Credentials = new List<RawCredential> { Card(), Fingerprint() } };
            // The card's OwnerId is the holder's own Id, the allowed opposite of the "owner not a
            // company" case.
            person.Credentials[0].OwnerId = person.Id;
            person.Credentials[1].Data["Fingers"] = new FingerCollection { Fingers = null };
            // The same object is created and then updated, so both paths accept the self-owned
            // card and the null finger list.
            Persons.CreatePerson(person);
            Persons.UpdatePerson(person);

            Assert.NotNull(Persons.GetPerson(reference.Id));
            Assert.NotNull(Persons.GetPerson(person.Id));
        }

        [Theory]
        [InlineData("unknown", typeof(EntityDoesNotExistError))]
        [InlineData("archived", typeof(EntityIsArchivedError))]
        [InlineData("root moved", typeof(CannotChangeRootParentError))]
        [InlineData("root archived", typeof(ArchiveOrDeleteRootError))]
        [InlineData("missing parent", typeof(ParentMissingError))]
        [InlineData("name not text", typeof(RequiredDataError))]
        [InlineData("login type changed", typeof(CannotChangeAuthenticationTypeError))]
        [InlineData("own parent", typeof(CircularReferenceError))]
        [InlineData("own child as parent", typeof(CircularReferenceError))]
        [InlineData("made root", typeof(RootAlreadyExistsError))]
        [InlineData("role root", typeof(ArchiveOrDeleteRootError))]
        [InlineData("moved under roles", typeof(WrongCategoryUnderError))]
        [InlineData("category changed", typeof(CannotChangeCategoryError))]
        [InlineData("reference moved", typeof(CannotChangeReferencedEntityError))]
        public void Update_refuses(string rule, Type error)
        {
            // Most cases start from the stored admin and change one property of it.
            var person = Persons.GetPerson(Seed.Admin);
            switch (rule)
            {
                case "unknown": person.Id = Guid.NewGuid(); break;
                case "archived":
                    // The entity is archived in the store and also flagged on the local copy, so
                    // the update targets an archived entity.
                    Persons.ArchivePerson(person);
                    person.Archived = true;
                    break;
                case "root moved":
                    person = Persons.GetPerson(EntityRoot.Person);
                    person.ParentId = EntityRoot.RoleRoot;
                    break;
                case "root archived":
                    person = Persons.GetPerson(EntityRoot.Person);
                    person.Archived = true;
                    break;
                case "missing parent": person.ParentId = Guid.NewGuid(); break;
                // An int in "Name" is expected to count as a missing name, even though the key
                // exists.
                case "name not text": person.Data["Name"] = 5; break;
                case "login type changed": person.Data["auth_Login"] = new Authentication { Type = AuthenticationType.WindowsAuthentication, Account = "admin" }; break;
                case "own parent": person.ParentId = person.Id; break;
                case "own child as parent":
                    // Sales sits under the company and Team under Sales. Both must be stored
                    // before Sales is moved under Team, which would make a loop Sales → Team →
                    // Sales.
                    person = new RawPerson { Id = Guid.NewGuid(), ParentId = Seed.Company, CategoryId = PersonCategory.Department, Data = { ["Name"] = "Sales" } };
                    var team = new RawPerson { Id = Guid.NewGuid(), ParentId = person.Id, CategoryId = PersonCategory.Department, Data = { ["Name"] = "Team" } };
                    Persons.CreatePerson(person);
                    Persons.CreatePerson(team);
                    person.ParentId = team.Id;
                    break;
                case "made root": person.CategoryId = PersonCategory.Root; break;
                case "role root":
                    // The role root is only renamed here, yet the expected error is
                    // ArchiveOrDeleteRootError.
                    person = Persons.GetPerson(EntityRoot.RoleRoot);
                    person.Data["Name"] = "Roles";
                    break;
                case "moved under roles": person.ParentId = EntityRoot.RoleRoot; break;
                case "category changed": person.CategoryId = PersonCategory.Company; break;
                case "reference moved":
                    var reference = Reference(Seed.Admin);
                    Persons.CreatePerson(reference);
                    // The reference is read back from the store, so only the changed "PersonId"
                    // differs from what was saved.
                    person = Persons.GetPerson(reference.Id);
                    person.Data["PersonId"] = Seed.Company;
                    break;
            }

            Seed.Refused(error, () => Persons.UpdatePerson(person));
        }

        [Fact]
        public void Update_moves_a_reference_to_another_role()
        {
            // A new role under EntityRoot.RoleRoot gives the reference a second valid place to
            // move to, away from Seed.Role.
            var role = new RawPerson { Id = Guid.NewGuid(), ParentId = EntityRoot.RoleRoot, CategoryId = PersonCategory.Role, Data = { ["Name"] = "Guards" } };
            Persons.CreatePerson(role);
            var reference = Reference(Seed.Admin);
            Persons.CreatePerson(reference);
            var moved = Persons.GetPerson(reference.Id);
            moved.ParentId = role.Id;

            Persons.UpdatePerson(moved);

            // The new parent is checked on a fresh read, not on the local object that was updated.
            Assert.Equal(role.Id, Persons.GetPerson(reference.Id).ParentId);
        }

        [Theory]
        [InlineData("archive nothing", typeof(EntityDoesNotExistError))]
        [InlineData("archive a root", typeof(ArchiveOrDeleteRootError))]
        [InlineData("delete a role with members", typeof(CannotDeleteEntityError))]
        [InlineData("delete a reference without person", typeof(RequiredDataError))]
        [InlineData("restore under an archived parent", typeof(ParentIsArchivedError))]
        [InlineData("restore a role", typeof(CannotRestoreEntityError))]
        public void Archive_delete_and_restore_refuse(string rule, Type error)
        {
            // Each rule in the InlineData list has a matching case, so call is always set before
            // Seed.Refused runs.
            Action call = null;
            switch (rule)
            {
                case "archive nothing": call = () => Persons.ArchivePerson(null); break;
                case "archive a root": call = () => Persons.ArchivePerson(Persons.GetPerson(EntityRoot.GroupRoot)); break;
                case "delete a role with members":
                    // The new reference sits under Seed.Role, which gives the role a member when
                    // it is deleted.
                    Persons.CreatePerson(Reference(Seed.Admin));
                    call = () => Persons.DeletePerson(Persons.GetPerson(Seed.Role));
                    break;
                case "delete a reference without person":
                    var reference = Reference(null);
                    // CreatePerson refuses a reference with no PersonId, so ImportPerson is used
                    // to put one in the store.
                    Persons.ImportPerson(new List<RawPerson> { reference });
                    call = () => Persons.DeletePerson(reference);
                    break;
                case "restore under an archived parent":
                    // Imported as already archived under the company, and the company is archived
                    // after that. The restore then finds its parent archived.
                    var person = new RawPerson { Id = Guid.NewGuid(), ParentId = Seed.Company, CategoryId = PersonCategory.Person, Archived = true };
                    Persons.ImportPerson(new List<RawPerson> { person });
                    Persons.ArchivePerson(Persons.GetPerson(Seed.Company));
                    call = () => Persons.RestorePerson(person);
                    break;
                case "restore a role": call = () => Persons.RestorePerson(Persons.GetPerson(Seed.Role)); break;
            }

            Seed.Refused(error, call);
        }
    }
}
