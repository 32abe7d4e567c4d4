/*
 * Guards visit writes. Create requires that no visit with the Id is stored, and update requires
 * that one is. Both then demand non-empty IDVisitor and State values and check that any
 * IDReception, IDPerson or IDAccessLevel reference names a stored reception, person or device, in
 * that order, so the first failure is the one reported. Update skips the reference checks when
 * State is Closed or Canceled, and delete only rejects null. Each failure is logged as a
 * validation entry and then thrown as a ValidationException.
 */
using System;
using System.Collections.Generic;
using Norvivia.Configuration;
using Norvivia.Logging;
using Norvivia.C4.ConnectorsConfiguration;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces.Errors;

namespace Norvivia.C4.ValidationConnector
{
    internal class VisitsValidator
    {
        private readonly IConnector _connector;
        /// <summary>
        /// The logger is named after VisitRepository, not this class.
        /// </summary>
        private static readonly Logger _log = Log.CreateLogger(typeof(VisitRepository).FullName);

        /// <summary>
        /// Create and update check these keys in this order; a value counts only if it is present
        /// and its ToString() is neither null nor empty.
        /// </summary>
        private readonly string[] _requiredKeys = new[]
        {
            "IDVisitor",
            "State"
        };

        internal VisitsValidator(IConnector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// The checks run in order: existence, then required keys, then references, and each later
        /// check runs only if all the earlier ones passed.
        /// </summary>
        public void AssertCanCreateVisit(RawVisit visit)
        {
            if (_connector.VisitorModule.Visits.GetVisit(visit.Id) != null)
            {
                var error = new EntityAlreadyExistsError(visit.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // For example, Data that holds State but no IDVisitor fails on the first key and
            // reports IDVisitor, while a State of null or "" fails on the second.
            foreach (var key in _requiredKeys)
            {
                object value;
                if (visit.Data.TryGetValue(key, out value) && !string.IsNullOrEmpty(value?.ToString()))
                {
                    continue;
                }
                var error = new RequiredDataError(visit.Id, key);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            object idReception;
            // This reference is optional, and an absent key skips the check. A present key must
            // parse as a Guid and name a stored reception; a null or non-Guid value names none.
            if (visit.Data.TryGetValue("IDReception", out idReception))
            {
                Guid.TryParse(idReception?.ToString(), out Guid receptionId);
                if (_connector.VisitorModule.Receptions.Get(receptionId) == null)
                {
                    var error = new ReferencedEntityDoesNotExistError(visit.Id, receptionId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
            object idPerson;
            // The same rule as for the reception applies, checked against the person store, and
            // the error carries the parsed Guid, not the raw value.
            if (visit.Data.TryGetValue("IDPerson", out idPerson))
            {
                Guid.TryParse(idPerson?.ToString(), out Guid personId);
                if (_connector.Persons.GetPerson(personId) == null)
                {
                    var error = new ReferencedEntityDoesNotExistError(visit.Id, personId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
            object idAccessLevel;
            // The access level is looked up in the device store, and the found device's category
            // is not checked, so any stored device Id passes.
            if (visit.Data.TryGetValue("IDAccessLevel", out idAccessLevel))
            {
                Guid.TryParse(idAccessLevel?.ToString(), out Guid accessLevelId);
                if (_connector.Devices.GetDevice(accessLevelId) == null)
                {
                    var error = new ReferencedEntityDoesNotExistError(visit.Id, accessLevelId);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
        }


        /// <summary>
        /// Mirrors create with the existence check inverted, then makes the reference checks depend
        /// on the visit's state.
        /// </summary>
        public void AssertCanUpdateVisit(RawVisit visit)
        {
            if (_connector.VisitorModule.Visits.GetVisit(visit.Id) == null)
            {
                var error = new EntityDoesNotExistError(visit.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            foreach (var key in _requiredKeys)
            {
                object value;
                if (visit.Data.TryGetValue(key, out value)&& !string.IsNullOrEmpty(value?.ToString()))
                {
                    continue;
                }
                var error = new RequiredDataError(visit.Id, key);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // State was just required to be present and non-empty, and here it is read as a Guid
            // to compare with the VisitState values.
            var state = visit.Data.GetValueOrDefault<Guid>("State");
            // For example, setting State to Closed on a visit whose reception no longer exists
            // passes, because none of the three references is checked for Closed or Canceled
            // visits.
            if (state != VisitState.Closed && state != VisitState.Canceled)
            {
                object idReception;
                if (visit.Data.TryGetValue("IDReception", out idReception))
                {
                    Guid.TryParse(idReception?.ToString(), out Guid receptionId);
                    if (_connector.VisitorModule.Receptions.Get(receptionId) == null)
                    {
                        var error = new ReferencedEntityDoesNotExistError(visit.Id, receptionId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
                object idPerson;
                if (visit.Data.TryGetValue("IDPerson", out idPerson))
                {
                    Guid.TryParse(idPerson?.ToString(), out Guid personId);
                    if (_connector.Persons.GetPerson(personId) == null)
                    {
                        var error = new ReferencedEntityDoesNotExistError(visit.Id, personId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
                object idAccessLevel;
                if (visit.Data.TryGetValue("IDAccessLevel", out idAccessLevel))
                {
                    Guid.TryParse(idAccessLevel?.ToString(), out Guid accessLevelId);
                    if (_connector.Devices.GetDevice(accessLevelId) == null)
                    {
                        var error = new ReferencedEntityDoesNotExistError(visit.Id, accessLevelId);
                        _log.Validation(error.Code, error.Description);
                        throw new ValidationException(error);
                    }
                }
            }
        }

        /// <summary>
        /// Only a null argument is rejected and the visit is not looked up, so deleting an unknown
        /// Id passes this check.
        /// </summary>
        public void AssertCanDeleteVisit(RawVisit visit)
        {
            if (visit == null)
            {
                var error = new EntityDoesNotExistError();
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }
    }
}
