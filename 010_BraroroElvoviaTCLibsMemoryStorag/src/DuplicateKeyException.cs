/*
 * Exception type for duplicate-key conditions, with the usual constructor set and serialization
 * support.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public class DuplicateKeyException : Exception
    {
        public DuplicateKeyException() { }
        public DuplicateKeyException(string message) : base(message) { }
        /// <summary>
        /// The message is read from the inner exception, so a null innerException makes this
        /// constructor throw NullReferenceException.
        /// </summary>
        public DuplicateKeyException(Exception innerException) : base(innerException.Message, innerException) { }
        public DuplicateKeyException(string message, Exception innerException) : base(message, innerException) { }
        protected DuplicateKeyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
