/*
 * Ticket store front that post-processes reads and validates writes. Every read replaces each
 * returned ticket's LogAssociations with LogTranslator.TranslateLogs output. The LogTranslator
 * property must therefore be set before any read that returns tickets. Create and Update share one
 * validator check, while Delete goes straight to the connector.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class TicketManagement : ITicketManagement
    {
        #region ITicketManagement Members

        private static readonly Logger _log = Log.CreateLogger("TicketManagement");

        private readonly IConnector _connector;
        private readonly TicketsValidator _ticketsValidator;
        /// <summary>
        /// Set from outside after construction; the constructor leaves it null.
        /// </summary>
        public LogTranslator LogTranslator { get; set; }

        public TicketManagement(IConnector connector)
        {
            _connector = connector;
            _ticketsValidator = new TicketsValidator(connector);
        }

        #region NonMofidier Methodes

        public List<RawTicket> LoadTickets()
        {
            _log.TraceMethod("()");

            var tickets = _connector.TicketManagement.LoadTickets();

            // The connector's own list is returned, with each ticket's associations replaced in
            // place; an empty list comes back unchanged.
            foreach (var ticket in tickets)
            {
                ticket.LogAssociations = LogTranslator.TranslateLogs(ticket.LogAssociations);
            }

            return tickets;
        }

        public RawTicket GetTicket(Guid ticketId)
        {
            _log.TraceMethod(string.Format("AlarmId='{0}'", ticketId));
            var ticket = _connector.TicketManagement.GetTicket(ticketId);
            // A single lookup may return null, which is passed back without touching
            // LogTranslator.
            if (ticket != null) { ticket.LogAssociations = LogTranslator.TranslateLogs(ticket.LogAssociations); }
            return ticket;
        }

        public List<RawTicket> FilterTickets(Guid filterId)
        {
            _log.TraceMethod(string.Format("FilterId='{0}'", filterId));

            var tickets = _connector.TicketManagement.FilterTickets(filterId);

            foreach (var ticket in tickets)
            {
                ticket.LogAssociations = LogTranslator.TranslateLogs(ticket.LogAssociations);
            }

            return tickets;
        }

        public List<RawTicket> FilterTickets(Guid filterId, Dictionary<string, object> arguments)
        {
            _log.TraceMethod(string.Format("FilterId='{0}'", filterId));

            // Same translation as the one-argument overload; the arguments dictionary goes to the
            // connector unchanged.
            var tickets = _connector.TicketManagement.FilterTickets(filterId, arguments);

            foreach (var ticket in tickets)
            {
                ticket.LogAssociations = LogTranslator.TranslateLogs(ticket.LogAssociations);
            }

            return tickets;
        }

        #endregion NonModifier Moedthes

        public void Update(RawTicket ticket)
        {
            _log.TraceMethod(string.Format("AlarmId='{0}'", ticket.Id));

            // Create and Update share this one check, so any rule in it applies to both.
            _ticketsValidator.AsserCanCreateOrUpdateTicket(ticket);

            _connector.TicketManagement.Update(ticket);
        }

        public void Create(RawTicket ticket)
        {
            _log.TraceMethod(string.Format("AlarmId='{0}'", ticket.Id));

            _ticketsValidator.AsserCanCreateOrUpdateTicket(ticket);

            _connector.TicketManagement.Create(ticket);
        }

        public void Delete(RawTicket ticket)
        {
            _log.TraceMethod(string.Format("AlarmId='{0}'", ticket.Id));

            // No validation runs before a delete, unlike Create and Update.
            _connector.TicketManagement.Delete(ticket);
        }

        #endregion
    }
}
