/*
 * Lets an exception supply its own log entries when it is logged.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
	public interface IPersonalizeLogAction
	{
		IEnumerable<LogAction> LogActions { get; }
	}
}
