/*
 * Guards region-presence writes. Before a create, an update or a delete, it asks the connector's
 * region-presence store for the entity's Id and rejects the operation if the record is present on
 * create or absent on update or delete. Each rejection first logs the error code and description
 * as a validation entry, then throws a ValidationException that wraps the same error object.
 */
using Norvivia.C4.ConnectorsConfiguration;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector.Validators
{
    internal class RegionPresenceValidator
    {
        private readonly IConnector _connector;
        /// <summary>
        /// The logger is named after RegionPresenceHistory, not this class, so its entries appear
        /// under that type's name.
        /// </summary>
        private static readonly Logger _log = Log.CreateLogger(typeof(RegionPresenceHistory).FullName);

        internal RegionPresenceValidator(IConnector connector)
        {
            _connector = connector;
        }

        public void AssertThatCanCreateRegionPresence(RawRegionPresence regionPresence)
        {
            if (_connector.RegionPresences.Get(regionPresence.Id) != null)
            {
                var error = new EntityAlreadyExistsError(regionPresence.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        public void AssertThatCanUpdateRegionPresence(RawRegionPresence regionPresence)
        {
            if (_connector.RegionPresences.Get(regionPresence.Id) == null)
            {
                var error = new EntityDoesNotExistError(regionPresence.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// The argument must not be null, and only its Id is read.
        /// </summary>
        public void AssertThatCanDeleteRegionPresence(RawRegionPresence regionPresence)
        {
            if (_connector.RegionPresences.Get(regionPresence.Id) == null)
            {
                var error = new EntityDoesNotExistError(regionPresence.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }
    }
}
