/*
 * Reports a failure while sending a message to the broker. Through IPersonalizeLogAction it gives
 * two log actions, the message at Error and the full exception text at Debug.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.PubSub.Exceptions
{
    [Serializable]
    public class MessageSendException : Exception, IPersonalizeLogAction
    {
        public MessageSendException()
        {
        }

        public MessageSendException(string message) : base(message)
        {
        }

        public MessageSendException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected MessageSendException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Explicit interface member that creates a fresh two-item array on each read; ToString
        /// adds the type name, stack trace and any inner exception.
        /// </summary>
        System.Collections.Generic.IEnumerable<LogAction> IPersonalizeLogAction.LogActions => new LogAction[]
         {
                new LogAction(LogLevel.Error, Message),
                new LogAction(LogLevel.Debug, ToString())
         };
    }
}
