// Stand-in for the host's connector API (Norvivia.C4.SimpleInterfaces): the entity base, the value types and the extensions that src/ uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Norvivia.C4.SimpleInterfaces.RawEntities;

namespace Norvivia.C4.SimpleInterfaces
{
    public class SimpleEntity
    {
        public Guid Id { get; set; }
        public Guid ParentId { get; set; }
        public Guid CategoryId { get; set; }
        public string Name { get; set; }
        public bool Archived { get; set; }
        public Dictionary<string, object> Data { get; set; } = new Dictionary<string, object>();
    }

    public static class SimpleExtensions
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        /// <summary>
        /// The value when it is a T, else its text converted to T, else default(T).
        /// </summary>
        public static T GetValueOrDefault<T>(this IDictionary<string, object> data, string key)
        {
            if (!data.TryGetValue(key, out var value) || value == null)
                return default;
            if (value is T typed)
                return typed;
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value.ToString());
            }
            catch (Exception)
            {
                return default;
            }
        }
    }

    public enum ConnectionResult
    {
        Success,
        Failed
    }

    public enum ClientType
    {
        UiClient
    }

    public class ConnectedClientId
    {
        public ConnectedClientId(Guid clientId, Guid userId, ClientType clientType, string address)
        {
            ClientId = clientId;
            UserId = userId;
            ClientType = clientType;
            Address = address;
        }

        public Guid ClientId { get; }
        public Guid UserId { get; }
        public ClientType ClientType { get; }
        public string Address { get; }
    }

    public static class MessageCategory
    {
        public static readonly Guid Log = new Guid("6f1d2a4e-3c5b-4e1a-9b7d-0a2c4e6f8b01");
        public static readonly Guid Command = new Guid("6f1d2a4e-3c5b-4e1a-9b7d-0a2c4e6f8b02");
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(RawMessage message)
        {
            Message = message;
        }

        public RawMessage Message { get; }
    }

    public class MessagePumpStateChangedEventArgs : EventArgs
    {
        public MessagePumpStateChangedEventArgs(bool started)
        {
            Started = started;
        }

        public bool Started { get; }
    }

    public class Permission : SimpleEntity
    {
    }

    /// <summary>
    /// A driver belongs to the driver manager named by its ParentId.
    /// </summary>
    public class SimpleDriver : SimpleEntity
    {
    }

    public class PersonInRegion
    {
        public Guid PersonId { get; set; }
        public Guid RegionId { get; set; }
    }

    public class Paging
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }

    public enum FingerType
    {
        None,
        LeftThumb,
        LeftIndex,
        RightThumb,
        RightIndex
    }

    public class Finger
    {
        public FingerType FingerType { get; set; }
    }

    public class FingerCollection
    {
        public List<Finger> Fingers { get; set; } = new List<Finger>();
    }

    public class Authentication
    {
        public Guid Type { get; set; }
        public string Account { get; set; }
        public string Hash { get; set; }
        public string Salt { get; set; }
    }

    public class SimpleDocument
    {
        public Guid Id { get; set; }
        public Dictionary<string, string> Properties { get; set; }
        public byte[] Payload { get; set; }
    }
}
