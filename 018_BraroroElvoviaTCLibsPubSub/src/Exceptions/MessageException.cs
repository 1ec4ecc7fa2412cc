/*
 * Exception for messaging errors that also tells the logging layer how to record itself. It writes
 * an error entry holding only the message, plus a debug entry holding the full ToString text,
 * which includes the stack trace and any inner exception.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.PubSub.Exceptions
{
	[Serializable]
	public class MessageException : Exception, IPersonalizeLogAction
	{
		public MessageException() : base()
		{
		}

		public MessageException(string message) : base(message)
		{
		}

		public MessageException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected MessageException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		IEnumerable<LogAction> IPersonalizeLogAction.LogActions =>
			new LogAction[]
			{
				new LogAction(LogLevel.Error, Message),
				new LogAction(LogLevel.Debug, this.ToString())
			};
	}
}
