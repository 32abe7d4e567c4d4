/*
 * Exposes credential reads and writes by forwarding each call to the connector's Credentials
 * member after logging a trace of the call. Reads pass through unchanged. Create, Update, Delete,
 * MergeCredentials and UnmergeCredentials first hand their arguments to a CredentialsValidator
 * built over the same connector. They reach the connector only once that call returns, so a
 * validator that throws stops the write. CanCreateCredential instead asks the connector directly
 * rather than going through the validator.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class CredentialRepository : ICredentialRepository
    {
        /// <summary>
        /// The single backend every method delegates to; the validator is built over this same
        /// connector, so checks and writes go through one source.
        /// </summary>
        private readonly IConnector _connector;
        /// <summary>
        /// Created once per repository in the constructor; used only by the five mutating methods.
        /// </summary>
        private readonly CredentialsValidator _credentialsValidator;

        internal CredentialRepository(IConnector connector)
        {
            _connector = connector;
            _credentialsValidator = new CredentialsValidator(connector);
        }

        /// <summary>
        /// Static, so all instances share one logger named after this class.
        /// </summary>
        private static readonly Logger _log = Norvivia.Logging.Log.CreateLogger(typeof(CredentialRepository).FullName);

        public List<RawCredential> GetAll()
        {           
            _log.TraceMethod("()");
            return _connector.Credentials.GetAll();
        }

        public List<RawCredential> GetAllBasic()
        {
            _log.TraceMethod("()");
            return _connector.Credentials.GetAllBasic();
        }

        public RawCredential GetById(Guid id)
        {
            _log.TraceMethod($"Id='{id}'");
            return _connector.Credentials.GetById(id);
        }
        
        public RawCredential GetByIdBasic(Guid id)
        {
            _log.TraceMethod($"Id='{id}'");
            return _connector.Credentials.GetByIdBasic(id);
        }

        public List<RawCredential> GetByCategory(Guid credentialCategoryId)
        {
            _log.TraceMethod($"CredentialCategoryId='{credentialCategoryId}'");
            return _connector.Credentials.GetByCategory(credentialCategoryId);
        }

        public List<RawCredential> GetByCategoryBasic(Guid credentialCategoryId)
        {
            _log.TraceMethod($"CredentialCategoryId='{credentialCategoryId}'");
            return _connector.Credentials.GetByCategoryBasic(credentialCategoryId);
        }

        public List<RawCredential> GetByHolder(Guid holderId)
        {
            _log.TraceMethod($"HolderId='{holderId}'");
            return _connector.Credentials.GetByHolder(holderId);
        }
       
        public List<RawCredential> GetByHolderBasic(Guid holderId)
        {
            _log.TraceMethod($"HolderId='{holderId}'");
            return _connector.Credentials.GetByHolderBasic(holderId);
        }

        public List<RawCredential> GetUnassignedCards()
        {
            _log.TraceMethod();
            return _connector.Credentials.GetUnassignedCards();
        }

        public List<RawCredential> GetUnassignedCardsBasic()
        {
            _log.TraceMethod();
            return _connector.Credentials.GetUnassignedCardsBasic();
        }

        public void Create(RawCredential credential)
        {
            // The id is read for the trace before validation, so a null credential fails here with
            // a NullReferenceException rather than in the validator.
            _log.TraceMethod($"CredentialId='{credential.Id}'");
            // holderIdEmpty is false, so a credential other than a card must name its holder.
            _credentialsValidator.AsserCanCreateCredential(credential, false);
            _connector.Credentials.Create(credential);  
        }

        public void Update(RawCredential credential)
        {
            _log.TraceMethod($"CredentialId='{credential.Id}'");
            _credentialsValidator.AsserCanUpdateCredential(credential);
            _connector.Credentials.Update(credential);
        }
        
        public void Delete(RawCredential credential)
        {
            _log.TraceMethod();
            // Unlike Create and Update, the trace here reads no id, so a null credential is first
            // dereferenced inside the validator call instead.
            _credentialsValidator.AsserCanDeleteCredential(credential);
            _connector.Credentials.Delete(credential);
        }

        public void MergeCredentials(List<RawCredential> credentials, Guid combinationId)
        {
            _log.TraceMethod($"Credentials='{credentials}',CombinationId='{combinationId}'");
            // The whole list and the combination id are validated together before the connector
            // merges them under that id.
            _credentialsValidator.AsserCanMergeCredential(credentials, combinationId);
            _connector.Credentials.MergeCredentials(credentials, combinationId);
        }

        public void UnmergeCredentials(Guid combinationId)
        {
            _log.TraceMethod($"CombinationId='{combinationId}'");
            // The validator receives only the combination id; the credentials in that combination
            // can be fetched separately through GetCredentialsByCombinationId.
            _credentialsValidator.AssertCanUnmergeCredential(combinationId);
            _connector.Credentials.UnmergeCredentials(combinationId);
        }

        public Dictionary<Guid, string> GetEnabledCardTypes()
        {
            _log.TraceMethod();
            return _connector.Credentials.GetEnabledCardTypes();
        }

        public Dictionary<Guid, string> GetEnabledFingerprintTypes()
        {
            _log.TraceMethod();
            return _connector.Credentials.GetEnabledFingerprintTypes();
        }
        
        public List<RawCredential> GetCredentialsByCombinationId(Guid combinationId)
        {
            _log.TraceMethod($"CombinationId='{combinationId}'");
            return _connector.Credentials.GetCredentialsByCombinationId(combinationId);
        }       

        public List<RawCredential> GetCredentialsByCombinationIdBasic(Guid combinationId)
        {
            _log.TraceMethod($"CombinationId='{combinationId}'");
            return _connector.Credentials.GetCredentialsByCombinationIdBasic(combinationId);
        }

        public List<Finger> GetFingers(Guid credentialId)
        {
            _log.TraceMethod($"CredentialnId='{credentialId}'");
            return _connector.Credentials.GetFingers(credentialId);
        }

        /// <summary>
        /// pinLenght reaches the connector without any check in this class, so zero or negative
        /// values are not rejected here.
        /// </summary>
        public List<RawCredential> GetRandomPins(int pinLenght)
        {
            _log.TraceMethod($"PinLenght='{pinLenght}'");
            return _connector.Credentials.GetRandomPins(pinLenght);
        }

        /// <summary>
        /// Asks the connector directly and returns its bool; it does not run the validator that
        /// Create runs, so a true answer here does not bypass that check when Create is later
        /// called.
        /// </summary>
        public bool CanCreateCredential(RawCredential credential)
        {
            _log.TraceMethod($"CredentialnId='{credential.Id}'");
            return _connector.Credentials.CanCreateCredential(credential);
        }

        /// <summary>
        /// The returned map is built entirely by the connector; this method adds only the trace.
        /// </summary>
        public Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> credentialIds)
        {
            _log.TraceMethod();
            return _connector.Credentials.LoadLazyData(prefixes, credentialIds);
        }
    }
}
