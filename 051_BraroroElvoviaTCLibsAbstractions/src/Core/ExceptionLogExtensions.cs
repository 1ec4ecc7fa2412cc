using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Core
{
    public static class ExceptionLogExtensions
    {
        /// <summary>
        /// Logs the exception as a warning, naming the member and the class it came from.
        /// </summary>
        public static void Warn(this Exception exception, string memberName, string source)
        {
            Logger.Warn(exception, memberName, source);
        }

        /// <summary>
        /// Logs the exception as an error, naming the member and the class it came from.
        /// </summary>
        public static void Error(this Exception exception, string memberName, string source)
        {
            Logger.Error(exception, memberName, source);
        }
    }
}
