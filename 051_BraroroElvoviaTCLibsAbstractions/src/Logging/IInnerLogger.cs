/*
 * Contract that the static Logger forwards to: optional setup, plain entries, entries with an
 * exception, and per-level checks.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
	public interface IInnerLogger
	{
		void Initialize(params object[] parameters);

		void Log(LogLevel level, string message);

		void Log(LogLevel level, string message, Exception ex);

		bool IsEnabled(LogLevel level);
	}
}
