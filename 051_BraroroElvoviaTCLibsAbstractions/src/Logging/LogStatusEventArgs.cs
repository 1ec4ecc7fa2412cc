/*
 * Filled in by status handlers on each poll with a source name, messages and a level. The level
 * defaults to Info.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
	public sealed class LogStatusEventArgs : EventArgs
	{
		#region Properties

		public string Source { get; set; }

		public IEnumerable<string> Messages { get; set; }

		public LogLevel Level { get; set; } = LogLevel.Info;

		#endregion
	}
}
