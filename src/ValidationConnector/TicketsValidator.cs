/*
 * Checks a ticket before it is created or updated: its State must be a non-empty Guid, and its
 * Data must hold a usable value for each required key. The first failing rule is logged and thrown
 * as a ValidationException, so a normal return means the ticket passed.
 */
using System;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class TicketsValidator
    {
        private static readonly Logger _log = Log.CreateLogger(typeof(TicketManagement).FullName);

        private readonly IConnector _connector;
        /// <summary>
        /// Checked in this order, so a ticket missing both keys reports Priority.
        /// </summary>
        private readonly string[] _requiredKeys = { "Priority", "Severity" };

        internal TicketsValidator(IConnector connector)
        {
            _connector = connector;
        }

        public void AsserCanCreateOrUpdateTicket(RawTicket ticket)
        {
            if (ticket.State == Guid.Empty)
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(ticket.State, nameof(ticket.State));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }

            foreach (var key in _requiredKeys)
            {

                // A key passes only if present with a non-null value whose text is not empty; a
                // whitespace string passes. Example: Data holding only Priority = 2 fails on
                // Severity.
                if (ticket.Data.TryGetValue(key, out object value) && !string.IsNullOrEmpty(value?.ToString()))
                {
                    continue;
                }

                var requiredDataError = new RequiredDataError(ticket.Id, key);
                _log.Validation(requiredDataError.Code, requiredDataError.Description);
                throw new ValidationException(requiredDataError);

            }
        }
    }
}
