/*
 * A plain serializable exception with the usual message and inner-exception constructors; the
 * protected one restores it from SerializationInfo during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    [Serializable]
    public class DependencyInjectionException : Exception
    {
        public DependencyInjectionException()
        {
        }

        public DependencyInjectionException(string message)
            : base(message)
        {
        }

        public DependencyInjectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DependencyInjectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
