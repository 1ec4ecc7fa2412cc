/*
 * Fallback IInnerLogger that writes each entry to the console after the local time and the level.
 * It needs no setup and reports every level as enabled.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
	public class DefaultInnerLogger : IInnerLogger
	{
		#region Implementation of IInnerLogger

		public void Initialize(params object[] parameters) { }

		public void Log(LogLevel level, string message)
		{
			Console.WriteLine($"{DateTime.Now} [{level}] {message}");
		}

		public void Log(LogLevel level, string message, Exception ex)
		{
			Console.WriteLine($"{DateTime.Now} [{level}] {message} | {ex}");
		}

		public bool IsEnabled(LogLevel level)
		{
			return true;
		}

		#endregion
	}
}
