namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Reflection;

	/// <summary>
	/// Small helpers for timing an action and for running a batch of delegates while collecting
	/// every failure instead of stopping at the first.
	/// </summary>
	public static class ActionExtensions
	{
		/// <summary>
		/// The stopwatch is stopped only if the action returns; an exception from the action
		/// propagates and leaves the out value started.
		/// </summary>
		public static void Invoke(this Action source, out Stopwatch miliseconds)
		{
			miliseconds = new Stopwatch();
			miliseconds.Start();
			source.Invoke();
			miliseconds.Stop();
		}

		/// <summary>
		/// Attempts to invoke all actions from array. Returns true if all actions were successfully invoked without errors.
		/// </summary>
		/// <param name="exception">Aggregated exception for all failed actions</param>
		/// <returns>True if all actions were successfully invoked without errors.</returns>
		public static bool TryInvoke(this Action[] actions, object[] args, out Exception exception)
		{
			var exceptions = new List<Exception>();
			foreach (var action in actions)
			{
				try
				{
					// DynamicInvoke wraps exceptions thrown inside the delegate in
					// TargetInvocationException, so the inner one is unwrapped below to report the
					// real error.
					action.DynamicInvoke(args);
				}
				catch (TargetInvocationException e)
				{
					exceptions.Add(e.InnerException);
				}
				catch (Exception e)
				{
					exceptions.Add(e);
				}
			}

			var exceptionCount = exceptions.Count;

			// A single failure is returned as is rather than wrapped, so callers see its own type;
			// an empty action array yields null and true.
			exception = exceptionCount switch
			{
				0 => null,
				1 => exceptions[0],
				_ => new AggregateException(exceptions),
			};
			return exception == null;
		}
	}
}
