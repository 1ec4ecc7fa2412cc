/*
 * Exception type for IPC errors, offering the standard constructors plus one that wraps an inner
 * exception under that exception's message.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    [Serializable]
    public class IpcException : Exception
    {
        public IpcException()
        {
        }

        public IpcException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Copies the inner exception's message, so innerException must not be null.
        /// </summary>
        public IpcException(Exception innerException)
            : base(innerException.Message, innerException)
        {
        }

        public IpcException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected IpcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
