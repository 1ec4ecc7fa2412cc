using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class ExceptionCollectionExtensions
    {
        /// <summary>
        /// The exceptions joined in one AggregateException; none gives null.
        /// </summary>
        public static AggregateException ToAggregateException(this IEnumerable<Exception> exceptions)
        {
            return exceptions.Any() ? new AggregateException(exceptions) : null;
        }
    }
}
