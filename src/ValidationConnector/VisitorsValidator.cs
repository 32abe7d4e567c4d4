/*
 * Guards visitor writes through the connector's visitor module. Create and update only test
 * whether a visitor with the given Id is stored. Delete never looks the visitor up; instead it
 * rejects a null argument, then scans every stored visit and refuses when any visit's IDVisitor
 * value equals the visitor's Id. Each rejection is logged as a validation entry before a
 * ValidationException carrying the error is thrown.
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
    internal class VisitorsValidator
    {
        private readonly IConnector _connector;
        /// <summary>
        /// The logger is named after VisitorRepository, not this class.
        /// </summary>
        private static readonly Logger _log = Log.CreateLogger(typeof(VisitorRepository).FullName);

        internal VisitorsValidator(IConnector connector)
        {
            _connector = connector;
        }

        public void AssertCanCreateVisitor(RawVisitor visitor)
        {
            if (_connector.VisitorModule.Visitors.Get(visitor.Id) != null)
            {
                var error = new EntityAlreadyExistsError(visitor.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        public void AssertCanUpdateVisitor(RawVisitor visitor)
        {
            if (_connector.VisitorModule.Visitors.Get(visitor.Id) == null)
            {
                var error = new EntityDoesNotExistError(visitor.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        public void AssertCanDeleteVisitor(RawVisitor visitor)
        {
            // A null visitor has no Id, so the error is built without one.
            if (visitor == null)
            {
                var error = new EntityDoesNotExistError();
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // The scan covers every visit with no filter on state, so a single visit in any state
            // blocks deletion, and the scan stops at the first match.
            foreach (var v in _connector.VisitorModule.Visits.GetAll())
            {
                if (v.Data.GetValueOrDefault<Guid>("IDVisitor").Equals(visitor.Id))
                {
                    var error = new DeleteActiveVisitError(visitor.Id, v.Id);
                    _log.Validation(error.Code, error.Description);
                    throw new ValidationException(error);
                }
            }
        }
    }
}
