/*
 * Exception for an asset that cannot be found, with the usual constructor set, including the
 * serialization constructor used for [Serializable] exceptions.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    [Serializable]
    public class AssetNotFoundException : Exception
    {
        public AssetNotFoundException()
        {
        }

        public AssetNotFoundException(string message) : base(message)
        {
        }

        /// <summary>
        /// Takes its message from the inner exception, so innerException must not be null.
        /// </summary>
        public AssetNotFoundException(Exception innerException) : base(innerException.Message, innerException)
        {
        }

        public AssetNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected AssetNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
