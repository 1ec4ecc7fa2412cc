/*
 * Signals that the message broker cannot be reached. It offers the standard exception constructors
 * and supports serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.PubSub.Exceptions
{
    [Serializable]
    public class BrokerUnreachableException : Exception
    {
        public BrokerUnreachableException()
        {
        }

        public BrokerUnreachableException(string message) : base(message)
        {
        }

        /// <summary>
        /// Reuses the inner exception's message as its own, so a null innerException throws
        /// NullReferenceException before the base constructor runs.
        /// </summary>
        public BrokerUnreachableException(Exception innerException) : base(innerException.Message, innerException)
        {
        }

        public BrokerUnreachableException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected BrokerUnreachableException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
