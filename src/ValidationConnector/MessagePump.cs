/*
 * Wraps the connector's message channel with trace logging and a send-time check. Send runs each
 * message through a MessageValidator before handing it to the connector, while Start, Stop and the
 * filter calls pass straight through. Incoming messages and state changes reach subscribers only
 * when code in the assembly calls InvokeOnMessage or InvokeOnStateChanged, which re-raise them on
 * this object's events.
 */
namespace Norvivia.C4.ValidationConnector
{
    using Norvivia.Logging;
    using Norvivia.C4.SimpleInterfaces;
    using System;
    using Norvivia.C4.SimpleInterfaces.RawEntities;

    internal class MessagePump : IMessagePump
    {
        private static readonly Logger _log = Log.CreateLogger(typeof( MessagePump).FullName);

        public event EventHandler<MessageEventArgs> OnMessage;
        public event EventHandler<MessagePumpStateChangedEventArgs> OnStateChanged;

        private readonly IConnector _connector;
        private MessageValidator _messageValidator;

        internal MessagePump(IConnector connector)
        {
            _connector = connector;
            _messageValidator = new MessageValidator();
        }

        public bool Send(RawMessage message)
        {
            _log.TraceMethod($"GetId='{message.Id}'", "Send");
            // If this check throws, the connector's Send is not reached and no result is returned.
            _messageValidator.AssertCanSendMessage(message);
            return _connector.Messages.Send(message);
        }

        public void Start()
        {
            _log.TraceMethod("()", "Start");
            _connector.Messages.Start();
        }

        public void Stop()
        {
            _log.TraceMethod("()", "Stop");
            _connector.Messages.Stop();
        }

        public void SetFilter(Guid filterId)
        {
            _log.TraceMethod($"MessageId='{filterId}'", "SetFilter");
            _connector.Messages.SetFilter(filterId);
        }

        public void ClearFilter()
        {
            _log.TraceMethod("()", "ClearFilter");
            _connector.Messages.ClearFilter();
        }

        internal void InvokeOnMessage(object sender, MessageEventArgs e)
        {
            // The null-conditional call makes raising a no-op when nobody has subscribed, and the
            // caller's sender is passed on unchanged.
            OnMessage?.Invoke(sender, e);
        }

        internal void InvokeOnStateChanged(object sender, MessagePumpStateChangedEventArgs e)
        {
            OnStateChanged?.Invoke(sender, e);
        }
    }
}
