using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The message of the exception followed by those of its inner exceptions.
        /// </summary>
        public static string ClarifyMessage(this Exception exception)
            => exception.InnerException == null ? exception.Message : exception.Message + " -> " + exception.InnerException.ClarifyMessage();

        /// <summary>
        /// The exceptions joined in one AggregateException; none gives null.
        /// </summary>
        public static AggregateException ToAggregateException(this IEnumerable<Exception> exceptions)
        {
            return exceptions.Any() ? new AggregateException(exceptions) : null;
        }
    }
}
