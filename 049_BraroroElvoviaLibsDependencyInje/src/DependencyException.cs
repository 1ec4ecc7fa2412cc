/*
 * Exception type for dependency registration and resolution failures, with the standard
 * constructor set plus serialization support.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    /// <summary>
    /// Ошибки DI при регистрации или с исключением при разрешении зависимостей
    /// </summary>
    [Serializable]
    public class DependencyException : Exception
    {
        public DependencyException()
        {
        }

        public DependencyException(string message) : base(message)
        {
        }

        /// <summary>
        /// Copies the inner exception's message as its own, so innerException must not be null.
        /// </summary>
        public DependencyException(Exception innerException) : base(innerException.Message, innerException)
        {
        }

        public DependencyException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected DependencyException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
