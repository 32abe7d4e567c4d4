/*
 * Checks a reception against the rules for creating, updating and deleting it. Each check stops at
 * the first broken rule, logs that error's code and description, and throws a ValidationException
 * carrying the error. Returning normally means the action may go ahead.
 */
using System;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class ReceptionsValidator
    {
        /// <summary>
        /// These are the fixed IDs of the two receptions that AssertCanDeleteReception refuses to
        /// delete.
        /// </summary>
        public static readonly Guid GeneralReceptionId = Guid.Parse("50000000-0000-0000-0000-000000000000");
        public static readonly Guid MainReceptionId = Guid.Parse("2D670ADD-CEA7-499F-B8F0-EC8572CDE1F3");
        private static readonly Logger _log = Log.CreateLogger(typeof(ReceptionRepository).FullName);

        /// <summary>
        /// This is the source of stored receptions; create and update look up an ID through its
        /// visitor module to see whether it already exists.
        /// </summary>
        private readonly IConnector _connector;

        internal ReceptionsValidator(IConnector connector)
        {
            _connector = connector;
        }

        public void AsserCanCreateReception(RawReception reception)
        {
            // Existence is checked before the name, so a duplicate ID is reported even when the
            // name is also empty.
            if (_connector.VisitorModule.Receptions.Get(reception.Id) != null)
            {
                var error = new EntityAlreadyExistsError(reception.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            // Null and empty names fail, but a name made only of spaces passes.
            if (string.IsNullOrEmpty(reception.Name))
            {
                var error = new NullOrEmptyPropertyError(reception.Id, "Name");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }
        public void AsserCanUpdateReception(RawReception reception)
        {
            // This is the reverse of creation: the ID must already be stored before the name is
            // checked.
            if (_connector.VisitorModule.Receptions.Get(reception.Id) == null)
            {
                var error = new EntityDoesNotExistError(reception.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
            if (string.IsNullOrEmpty(reception.Name))
            {
                var error = new NullOrEmptyPropertyError(reception.Id, "Name");
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }
        public void AssertCanDeleteReception(RawReception reception)
        {
            // A null reception is reported as a missing entity with no ID, since none is known.
            if (reception == null)
            {
                var error = new EntityDoesNotExistError();
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // Only the ID decides here and no lookup is made, so any reception with one of these
            // IDs is refused.
            if (reception.Id == GeneralReceptionId || reception.Id == MainReceptionId)
            {
                var error = new CannotDeleteSystemReceptionError(reception.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }
    }
}
