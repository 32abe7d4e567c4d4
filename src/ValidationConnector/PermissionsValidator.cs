/*
 * Guards permission create, update and delete calls. Create and update look the permission's Id up
 * through the connector's Permissions store, rejecting an Id that already exists on create and one
 * that is missing on update. Delete only rejects a null permission and makes no store lookup. Each
 * failure logs the error code and description and throws a ValidationException.
 */
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class PermissionsValidator
    {
        private static readonly Logger _log = Log.CreateLogger(typeof(PermissionRepository).FullName);
        private readonly IConnector _connector;

        internal PermissionsValidator(IConnector connector)
        {
            _connector = connector;
        }

        public void AsserCanCreatePermission(Permission permission)
        {
            if (_connector.Permissions.GetPermission(permission.Id) != null)
            {
                var error = new EntityAlreadyExistsError(permission.Id);

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }
        }

        public void AsserCanUpdatePermission(Permission permission)
        {
            if (_connector.Permissions.GetPermission(permission.Id) == null)
            {
                var error = new EntityDoesNotExistError(permission.Id);

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }
        }

        public void AsserCanDeletePermission(Permission permission)
        {
            // Because null is tested before any member access, the error is built without an Id,
            // unlike the other two checks.
            if (permission == null)
            {
                var error = new EntityDoesNotExistError();

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }
        }
    }
}
