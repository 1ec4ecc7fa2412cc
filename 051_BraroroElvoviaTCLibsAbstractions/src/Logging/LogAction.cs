/*
 * Immutable pair of a level and a message for one log entry. A null message is rejected.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
	public class LogAction
	{
		public LogAction(LogLevel level, string messsage)
		{
			Level = level;
			Messsage = messsage ?? throw new ArgumentNullException(nameof(messsage));
		}

		public LogLevel Level { get; }

		public string Messsage { get; }
	}
}
