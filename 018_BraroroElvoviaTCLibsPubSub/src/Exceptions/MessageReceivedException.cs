/*
 * Reports a failure while handling a received message. Through IPersonalizeLogAction it asks for
 * two log entries: the short message at Error level and the full details at Debug level.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.PubSub.Exceptions
{
    [Serializable]
    public class MessageReceivedException : Exception, IPersonalizeLogAction
    {
        public MessageReceivedException()
        {
        }

        public MessageReceivedException(string message) : base(message)
        {
        }

        public MessageReceivedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected MessageReceivedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Implemented explicitly, so the actions are reachable only through the interface; each
        /// access builds a new array, Error first, then Debug with the ToString text.
        /// </summary>
        System.Collections.Generic.IEnumerable<LogAction> IPersonalizeLogAction.LogActions => new LogAction[]
         {
                new LogAction(LogLevel.Error, Message),
                new LogAction(LogLevel.Debug, ToString())
         };
    }
}
