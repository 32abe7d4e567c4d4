// Stand-in for the host's raw entities (Norvivia.C4.SimpleInterfaces.RawEntities), with only the members src/ uses.
using System;
using System.Collections.Generic;

namespace Norvivia.C4.SimpleInterfaces.RawEntities
{
    public class RawPerson : SimpleEntity
    {
        public List<RawCredential> Credentials { get; set; }
    }

    public class RawDevice : SimpleEntity
    {
        public Dictionary<Guid, string> Commands { get; set; }
    }

    public class RawRegion : SimpleEntity
    {
    }

    public class RawLog : SimpleEntity
    {
    }

    public class RawCommand : SimpleEntity
    {
    }

    public class RawStatus : SimpleEntity
    {
    }

    /// <summary>
    /// A message of the pump; it carries a command, a log or a status.
    /// </summary>
    public class RawMessage : SimpleEntity
    {
        public SimpleEntity SimpleEntity { get; set; }
    }

    public class RawEvent : SimpleEntity
    {
        public bool CanAdd { get; set; }
        public string RsxKey { get; set; }
    }

    public class RawCredential : SimpleEntity
    {
        public string Code { get; set; }
        public Guid CardTypeId { get; set; }
        public Guid HolderId { get; set; }
        public Guid OwnerId { get; set; }
        public Guid Status { get; set; }
        public Guid CombinationId { get; set; }
    }

    public class RawTicket : SimpleEntity
    {
        private List<RawLog> _logAssociations = new List<RawLog>();

        public Guid State { get; set; }

        /// <summary>
        /// Never null: null sets an empty list.
        /// </summary>
        public List<RawLog> LogAssociations
        {
            get => _logAssociations;
            set => _logAssociations = value ?? new List<RawLog>();
        }
    }

    public class RawCalendar : SimpleEntity
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }

    public class RawVisitor : SimpleEntity
    {
    }

    public class RawVisit : SimpleEntity
    {
    }

    public class RawReception : SimpleEntity
    {
    }

    public class RawVisitorModuleSettings : SimpleEntity
    {
    }

    public class RawEnterprise : SimpleEntity
    {
    }

    public class RawRegionPresence : SimpleEntity
    {
    }
}
