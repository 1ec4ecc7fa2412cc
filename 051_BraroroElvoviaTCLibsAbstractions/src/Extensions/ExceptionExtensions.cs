using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The message of the exception followed by those of its inner exceptions.
        /// </summary>
        public static string ClarifyMessage(this Exception exception)
            => exception.InnerException == null ? exception.Message : exception.Message + " -> " + exception.InnerException.ClarifyMessage();
    }
}
