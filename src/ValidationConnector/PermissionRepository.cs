/*
 * Fronts the connector's permission store. Reads go straight through with a trace entry. Create,
 * Update and Delete each first call the matching PermissionsValidator check, which is built once
 * in the constructor over the same connector, and only then forward the permission.
 */
namespace Norvivia.C4.ValidationConnector
{
    using System;
    using System.Collections.Generic;
    using Norvivia.C4.SimpleInterfaces;
	using Norvivia.Logging;

    class PermissionRepository : IPermissionRepository
    {
        private static readonly Logger _log = Log.CreateLogger(typeof( PermissionRepository).FullName);
        private readonly IConnector _connector;
        private readonly PermissionsValidator _permissionsValidator;
        
        internal PermissionRepository(IConnector connector)
        {
            _connector = connector;
            _permissionsValidator = new PermissionsValidator(connector);
        }

        public List<Permission> GetAll()
        {
            _log.TraceMethod("()", "GetAll");
            return _connector.Permissions.GetAll();

        }

        public Permission GetPermission(Guid permissionId)
        {
            _log.TraceMethod($"PermissionId='{permissionId}'", "GetPermission");
            return _connector.Permissions.GetPermission(permissionId);
        }

        public void Create(Permission permission)
        {
            _log.TraceMethod($"PermissionId='{permission.Id}'", "Create");
            // Because the check comes first, an exception from it stops the call before the
            // connector creates anything; Update and Delete follow the same order.
            _permissionsValidator.AsserCanCreatePermission(permission);
            _connector.Permissions.Create(permission);
        }

        public void Update(Permission permission)
        {
            _log.TraceMethod($"PermissionId='{permission.Id}'", "Update");
            _permissionsValidator.AsserCanUpdatePermission(permission);
            _connector.Permissions.Update(permission);
        }

        public void Delete(Permission permission)
        {
            // Unlike Create and Update, the trace here does not include the permission's id.
            _log.TraceMethod("()", "Delete");
            _permissionsValidator.AsserCanDeletePermission(permission);
            _connector.Permissions.Delete(permission);
        }

        public void Create(List<Permission> permissions)
        {
            // Every call throws, so permissions can only be added one at a time through
            // Create(Permission), which is the overload that runs the validator.
            throw new NotSupportedException();
        }
    }
}
