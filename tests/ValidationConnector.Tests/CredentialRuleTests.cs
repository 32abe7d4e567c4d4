/*
 * Puts credentials through ValidationConnector's credential repository so that one validation rule
 * at a time is hit. Each case starts from a valid PIN, or from the seeded card for updates, and
 * changes one thing. That change must leave the credential valid for every check that runs before
 * the targeted one, or a different error would surface. Seed.Refused runs the call and asserts
 * that it fails with the given error type. xUnit builds a new class instance for every case, so
 * credentials created or merged while preparing one row do not carry into the next.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// CredentialsValidator's refusals, in the order it checks them.
    /// </summary>
    public class CredentialRuleTests
    {
        /// <summary>
        /// Each test case gets its own connected connector over freshly seeded data.
        /// </summary>
        private readonly ValidationConnector _connector = Seed.Connect();

        private ICredentialRepository Credentials => _connector.Credentials;

        /// <summary>
        /// This is the baseline: a PIN with code 4321, held by Seed.Admin and with no owner. It is
        /// accepted by Create, which is why the update rows below can create it first.
        /// </summary>
        private static RawCredential Pin() => new RawCredential { Id = Guid.NewGuid(), CategoryId = CredentialCategory.Pin, Code = "4321", HolderId = Seed.Admin };

        /// <summary>
        /// Turns a credential into an enabled fingerprint of Seed.FingerprintType and stores the
        /// given fingers as a FingerCollection under Data["Fingers"]. When no fingers are passed,
        /// the list is empty.
        /// </summary>
        private static void MakeFingerprint(RawCredential credential, params FingerType[] fingers)
        {
            credential.CategoryId = CredentialCategory.Fingerprint;
            credential.CardTypeId = Seed.FingerprintType;
            credential.Status = CredentialStatus.Enabled;
            credential.Data["Fingers"] = new FingerCollection { Fingers = new List<Finger>(Array.ConvertAll(fingers, f => new Finger { FingerType = f })) };
        }

        [Theory]
        [InlineData("existing id", typeof(EntityAlreadyExistsError))]
        [InlineData("unknown category", typeof(WrongCategoryError))]
        [InlineData("owner not a company", typeof(IncorrectOwnerError))]
        [InlineData("owner neither person nor reception", typeof(IncorrectOwnerError))]
        [InlineData("no code", typeof(NullOrEmptyPropertyError))]
        [InlineData("card type not enabled", typeof(InvalidCredentialTypeError))]
        [InlineData("fingerprint of a card type", typeof(InvalidCredentialTypeError))]
        [InlineData("fingers twice", typeof(DuplicityFingersError))]
        [InlineData("finger none", typeof(CannotCreateFingerTypeNone))]
        [InlineData("card without status", typeof(NullOrEmptyPropertyError))]
        [InlineData("no holder", typeof(NullOrEmptyPropertyError))]
        [InlineData("unknown holder", typeof(CredentialHolderDoesNotExistError))]
        [InlineData("card held by a company", typeof(InvalidCredentialHolderError))]
        [InlineData("plate owned by the person root", typeof(IncorrectOwnerError))]
        public void Create_refuses(string rule, Type error)
        {
            var credential = Pin();
            switch (rule)
            {
                case "existing id": credential.Id = Seed.Card; break;
                case "unknown category": credential.CategoryId = Guid.NewGuid(); break;
                // Both owner rows end in IncorrectOwnerError. An existing person as owner fails
                // the company check, while an id that matches nothing fails the
                // person-or-reception check.
                case "owner not a company": credential.OwnerId = Seed.Admin; break;
                case "owner neither person nor reception": credential.OwnerId = Guid.NewGuid(); break;
                // A single space is refused like an empty code, so whitespace counts as missing.
                case "no code": credential.Code = " "; break;
                // A Card with no CardTypeId is refused as a credential type that is not enabled.
                case "card type not enabled": credential.CategoryId = CredentialCategory.Card; break;
                case "fingerprint of a card type":
                    MakeFingerprint(credential);
                    // An otherwise valid fingerprint that carries the card type instead of the
                    // fingerprint type is refused.
                    credential.CardTypeId = Seed.CardType;
                    break;
                // The same finger listed twice is refused, as is FingerType.None in the next row.
                case "fingers twice": MakeFingerprint(credential, FingerType.RightIndex, FingerType.RightIndex); break;
                case "finger none": MakeFingerprint(credential, FingerType.None); break;
                // The card type is valid but Status is left unset, so this row reaches the status
                // check.
                case "card without status":
                    credential.CategoryId = CredentialCategory.Card;
                    credential.CardTypeId = Seed.CardType;
                    break;
                // Guid.Empty counts as no holder, while a fresh Guid in the next row is a holder
                // that does not exist.
                case "no holder": credential.HolderId = Guid.Empty; break;
                case "unknown holder": credential.HolderId = Guid.NewGuid(); break;
                case "card held by a company":
                    credential.CategoryId = CredentialCategory.Card;
                    credential.CardTypeId = Seed.CardType;
                    credential.Status = CredentialStatus.Enabled;
                    credential.HolderId = Seed.Company;
                    break;
                // A licence plate owned by EntityRoot.Person is refused: the person root itself
                // does not count as a valid owner.
                case "plate owned by the person root":
                    credential.CategoryId = CredentialCategory.CarLicensePlate;
                    credential.OwnerId = EntityRoot.Person;
                    break;
            }

            Seed.Refused(error, () => Credentials.Create(credential));
        }

        [Fact]
        public void Create_accepts_an_unheld_card_owned_by_a_reception_and_a_fingerprint_that_update_keeps_without_finger_list()
        {
            // A card with no holder, owned by the main reception, is accepted. It is then the
            // first card returned by GetUnassignedCards.
            var card = new RawCredential { Id = Guid.NewGuid(), CategoryId = CredentialCategory.Card, CardTypeId = Seed.CardType, Code = "7", Status = CredentialStatus.Enabled, OwnerId = ReceptionsValidator.MainReceptionId };
            var fingerprint = Pin();
            MakeFingerprint(fingerprint, FingerType.LeftThumb, FingerType.RightThumb);
            Credentials.Create(card);
            Credentials.Create(fingerprint);

            Assert.Equal(card.Id, Credentials.GetUnassignedCards()[0].Id);
            // Two distinct fingers yield two entries from GetFingers.
            Assert.Equal(2, Credentials.GetFingers(fingerprint.Id).Count);
            // The update with a null finger list is the last call, so the test passes only if
            // Update returns normally for it.
            fingerprint.Data["Fingers"] = new FingerCollection { Fingers = null };
            Credentials.Update(fingerprint);
        }

        [Theory]
        [InlineData("unknown", typeof(EntityDoesNotExistError))]
        [InlineData("category changed", typeof(CannotChangeCategoryError))]
        [InlineData("owner not a company", typeof(IncorrectOwnerError))]
        [InlineData("no code", typeof(NullOrEmptyPropertyError))]
        [InlineData("card type changed", typeof(CannotChangeCardTypeIdError))]
        [InlineData("card without status", typeof(NullOrEmptyPropertyError))]
        [InlineData("pin with an owner", typeof(IncorrectOwnerError))]
        [InlineData("pin without holder", typeof(NullOrEmptyPropertyError))]
        [InlineData("unknown card holder", typeof(CredentialHolderDoesNotExistError))]
        [InlineData("card held by a company", typeof(InvalidCredentialHolderError))]
        public void Update_refuses(string rule, Type error)
        {
            // Every row starts from the seeded card read back from the repository, so the fields
            // that are left unchanged already pass the update checks.
            var credential = Credentials.GetById(Seed.Card);
            switch (rule)
            {
                case "unknown": credential.Id = Guid.NewGuid(); break;
                // Changing a stored Card into a Pin is refused on update.
                case "category changed": credential.CategoryId = CredentialCategory.Pin; break;
                case "owner not a company": credential.OwnerId = Seed.Admin; break;
                case "no code": credential.Code = ""; break;
                case "card type changed": credential.CardTypeId = Guid.NewGuid(); break;
                // Guid.Empty as Status counts as missing for a card.
                case "card without status": credential.Status = Guid.Empty; break;
                // The PIN rows first create a fresh PIN, so the update targets an existing
                // credential of the Pin category. Giving that PIN an owner is refused even though
                // the owner is a company.
                case "pin with an owner":
                    credential = Pin();
                    Credentials.Create(credential);
                    credential.OwnerId = Seed.Company;
                    break;
                case "pin without holder":
                    credential = Pin();
                    Credentials.Create(credential);
                    credential.HolderId = Guid.Empty;
                    break;
                case "unknown card holder": credential.HolderId = Guid.NewGuid(); break;
                // A company as the holder of the card is refused on update, as it is on create.
                case "card held by a company": credential.HolderId = Seed.Company; break;
            }

            Seed.Refused(error, () => Credentials.Update(credential));
        }

        [Theory]
        [InlineData("delete unknown", typeof(EntityDoesNotExistError))]
        [InlineData("delete a merged credential by id", typeof(CannotDeleteMergedCredentialError))]
        [InlineData("merge without combination", typeof(NullOrEmptyPropertyError))]
        [InlineData("merge of two holders", typeof(RequiredDataError))]
        [InlineData("merge of an unknown credential", typeof(EntityDoesNotExistError))]
        public void Delete_and_merge_refuse(string rule, Type error)
        {
            // Each row only builds the call, and Seed.Refused runs it. Setup such as the merge in
            // the second row therefore happens outside the assertion.
            var card = Credentials.GetById(Seed.Card);
            var other = Pin();
            Action call = null;
            switch (rule)
            {
                // other is a PIN that was never created, so deleting it finds nothing.
                case "delete unknown": call = () => Credentials.Delete(other); break;
                case "delete a merged credential by id":
                    // Merging the card alone under a fresh combination id is accepted. The later
                    // delete passes an entity carrying only the card's id and is still refused, so
                    // the merge state is found by id.
                    Credentials.MergeCredentials(new List<RawCredential> { card }, Guid.NewGuid());
                    call = () => Credentials.Delete(new RawCredential { Id = card.Id });
                    break;
                case "merge without combination": call = () => Credentials.MergeCredentials(new List<RawCredential> { card }, Guid.Empty); break;
                case "merge of two holders":
                    // The card is held by Seed.Admin and other by Seed.Company. other was also
                    // never created, yet the error is RequiredDataError, so differing holders are
                    // caught before an unknown member. The last row keeps both holders as
                    // Seed.Admin and so reaches the existence check.
                    other.HolderId = Seed.Company;
                    call = () => Credentials.MergeCredentials(new List<RawCredential> { card, other }, Guid.NewGuid());
                    break;
                case "merge of an unknown credential": call = () => Credentials.MergeCredentials(new List<RawCredential> { card, other }, Guid.NewGuid()); break;
            }

            Seed.Refused(error, call);
        }
    }
}
