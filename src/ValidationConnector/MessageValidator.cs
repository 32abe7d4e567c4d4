using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class MessageValidator
    {
        /// <summary>
        /// A command message must name its device under this data key.
        /// </summary>
        static readonly string _requiredDataKeyForDeviceRef = "DeviceId";

        private static readonly Logger _log = Log.CreateLogger(typeof(MessagePump).FullName);

        public void AssertCanSendMessage(RawMessage message)
        {
            // An exact type match is used, so subclasses of the three allowed types are rejected,
            // and a Command category must carry a command.
            var type = message.SimpleEntity.GetType();

            if (type != typeof(RawCommand) && type != typeof(RawLog) && type != typeof(RawStatus) || message.CategoryId == MessageCategory.Command && type != typeof(RawCommand))
            {
                var error = new WrongMessageTypeError(message.Id);

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }

            // The type check above makes this cast safe.
            if (message.CategoryId == MessageCategory.Command)
            {
                var command = (RawCommand)message.SimpleEntity;
                if (!command.Data.ContainsKey(_requiredDataKeyForDeviceRef))
                {
                    var error = new RequiredDataError(command.Id, _requiredDataKeyForDeviceRef);

                    _log.Validation(error.Code, error.Description);

                    throw new ValidationException(error);
                }
            }
        }
    }
}
