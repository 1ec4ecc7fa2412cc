/*
 * Exception for validation failures that records where it was raised and tells the logging layer
 * how to log it: a warning with the messages and a trace with the full details.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    /// <summary>
    /// Use to describe report validation error in property or object
    /// </summary>
    [Serializable]
    public class ValidationException : Exception, IPersonalizeLogAction
    {
        /// <summary>
        /// The caller attributes make the compiler fill in member name, file path and line. For
        /// example, a call from method Save records MemberName "Save"; passing these arguments
        /// explicitly overrides them.
        /// </summary>
        public static ValidationException GetNew(
            string message,
            [CallerMemberName] string memberName = null,
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0) => new ValidationException(message)
            {
                MemberName = memberName,
                SourceFilePath = sourceFilePath,
                SourceLineNumber = sourceLineNumber
            };

        public static ValidationException GetNew(
            string message,
            Exception innerException,
            [CallerMemberName] string memberName = null,
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0) => new ValidationException(message, innerException)
            {
                MemberName = memberName,
                SourceFilePath = sourceFilePath,
                SourceLineNumber = sourceLineNumber
            };

        public ValidationException() { }
        public ValidationException(string message) : base(message) { }
        /// <summary>
        /// Reuses the inner exception's message; a null innerException throws
        /// NullReferenceException here.
        /// </summary>
        public ValidationException(Exception innerException) : base(innerException.Message, innerException) { }
        public ValidationException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Restores only base Exception data; MemberName, SourceFilePath and SourceLineNumber keep
        /// their defaults after deserialization.
        /// </summary>
        protected ValidationException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// The warning text is Message, then " | ", then the inner exception's clarified message,
        /// which is empty when there is no inner exception. The trace entry carries ToString,
        /// including the stack trace.
        /// </summary>
        IEnumerable<LogAction> IPersonalizeLogAction.LogActions => new[] {
                new LogAction(LogLevel.Warn, Message+" | "+InnerException?.ClarifyMessage() ),
                new LogAction(LogLevel.Trace, ToString())
        };

        public string MemberName { get; set; }
        public string SourceFilePath { get; set; }
        public int SourceLineNumber { get; set; }
    }
}
