/*
 * Defines an exception for message-handling failures that tells the logging layer, through
 * IPersonalizeLogAction, how to record it: a short warning plus a detailed trace entry. The
 * constructors only forward to Exception, including the serialization constructor used with the
 * Serializable attribute.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Represents an exception that occurs during message handling.
    /// </summary>
    [Serializable]
    public class MessageException : Exception, IPersonalizeLogAction
    {
        /// <inheritdoc />
        public MessageException()
        {
        }

        /// <inheritdoc />
        public MessageException(string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public MessageException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <inheritdoc />
        protected MessageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Explicit implementation, so these actions are reachable only through the interface. Each
        /// read builds a new array: Message at Warn, and at Trace the full ToString text, which
        /// adds the type name, stack trace and inner exceptions.
        /// </summary>
        IEnumerable<LogAction> IPersonalizeLogAction.LogActions => new[] {
                new LogAction(LogLevel.Warn, Message),
                new LogAction(LogLevel.Trace, ToString())
            };
    }
}
