/*
 * Static logging front end. Every level-specific overload funnels into InternalLog. InternalLog
 * prefixes each entry with the calling file and member, the caller line and the thread id, then
 * forwards it to the current IInnerLogger. That sink writes to the console until Initialize swaps
 * it. An exception becomes one entry per LogAction: aggregates are flattened, and exceptions
 * implementing IPersonalizeLogAction choose their own levels and text. Initialize also starts a
 * one-minute timer that polls LogStatus subscribers and logs what they report. Caller details are
 * filled in at each call site and should normally not be passed by hand.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
	public static class Logger
	{
		#region Fields

		/// <summary>
		/// The sink every entry goes to. It stays the console logger until Initialize replaces it.
		/// </summary>
		private static IInnerLogger innerLogger = new DefaultInnerLogger();

		/// <summary>
		/// Created by Initialize. Its own callback disposes it if dispatching fails outside a
		/// handler.
		/// </summary>
		private static Timer statusTimer;

		#endregion

		#region Events

		/// <summary>
		/// Polled once a minute after Initialize. Each handler gets typeof(Logger) as sender and
		/// fresh args to fill in, and the filled args are then logged.
		/// </summary>
		public static event EventHandler<LogStatusEventArgs> LogStatus;

		#endregion

		#region Static methods

		/// <summary>
		/// On null this throws before assigning, so the previous sink stays in place and no timer
		/// is started.
		/// </summary>
		public static void Initialize(IInnerLogger innerLogger)
		{
			Logger.innerLogger = innerLogger ?? throw new ArgumentNullException(nameof(innerLogger));
			// The first tick comes after 60 000 ms and later ticks every 60 000 ms, on thread-pool
			// threads.
			statusTimer = new Timer(_ =>
				{
					try
					{
						// Handlers are called one at a time from a copied invocation list, so one
						// that throws is logged and the others still run.
						LogStatus?.GetInvocationList()
							.ToList()
							.ForEach(handler =>
								{
									try
									{
										// Each handler gets its own args object, so results never
										// mix between subscribers.
										var args = new LogStatusEventArgs();
										// DynamicInvoke wraps anything the handler throws in
										// TargetInvocationException, which the catch below logs.
										handler.DynamicInvoke(typeof(Logger), args);

										// If Messages is left unset, the handler target's ToString
										// is logged instead. If Source is unset, the declaring
										// type's name is used. The source takes the file-path
										// slot, so a handler in Monitor produces a prefix like
										// "[Monitor.LogStatus] [L000-T007] ".
										InternalLog(args.Level, args.Messages ?? new[] { handler.Target.ToString() }, null, null, nameof(LogStatus), args.Source ?? handler.Method.DeclaringType?.Name, 0);
									}
									catch (Exception ex)
									{
										Error(ex);
									}
								});
					}
					catch (Exception ex)
					{
						// An error outside the per-handler loop stops status polling for good.
						Error(ex);
						// Period -1 halts further ticks before the timer is disposed.
						statusTimer.Change(-1, -1);
						statusTimer.Dispose();
					}

				}, null, 60_000, 60_000);
		}

		#region Common

		/// <summary>
		/// No filtering happens inside Logger itself. InternalLog passes every level through and
		/// leaves filtering to the sink.
		/// </summary>
		public static bool IsEnabled(LogLevel level)
		{
			return innerLogger.IsEnabled(level);
		}

		#region Debug

		/// <summary>
		/// Each string becomes its own entry with the same prefix, and a null sequence logs
		/// nothing.
		/// </summary>
		public static void Debug(IEnumerable<string> messages, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Debug, messages, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// Caller member, file and line are filled in at the call site unless passed explicitly.
		/// </summary>
		public static void Debug(string message, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Debug, message, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// The message line is written at Debug. The exception's default action is still logged at
		/// Error, because action levels come from GetActions.
		/// </summary>
		public static void Debug(string message, Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Debug, message, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// args go through string.Format, so the message needs {0}-style placeholders. A missing
		/// argument throws FormatException back to the caller.
		/// </summary>
		public static void Debug(string message, object[] args, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Debug, message, args, null, memberName, sourceFilePath, sourceLineNumber);
		}

		#endregion

		#region Error

		public static void Error(string message, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Error, message, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Error(string message, Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Error, message, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// The empty message is skipped, so only the exception's actions are written.
		/// </summary>
		public static void Error(Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Error, string.Empty, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// Every string shares the Error level and the same caller prefix.
		/// </summary>
		public static void Error(IEnumerable<string> messages, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Error, messages, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Error(string message, object[] args, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Error, message, args, null, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// Writes the formatted message first, then one entry per exception action at that action's
		/// own level.
		/// </summary>
		public static void Error(string message, object[] args, Exception ex, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Error, message, args, ex, memberName, sourceFilePath, sourceLineNumber);
		}

		#endregion

		#region Fatal

		public static void Fatal(string message, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Fatal, message, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// Only the message line is at Fatal. A plain exception's action still comes out at Error.
		/// </summary>
		public static void Fatal(string message, Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Fatal, message, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Fatal(string message, object[] args, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Fatal, message, args, null, memberName, sourceFilePath, sourceLineNumber);
		}

		#endregion

		#region Info

		/// <summary>
		/// Each string becomes a separate Info entry; a null sequence is ignored.
		/// </summary>
		public static void Info(IEnumerable<string> messages, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Info, messages, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Info(string message, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Info, message, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// Repeats the same fixed text; wraps it in a delegate for the overload below.
		/// </summary>
		public static void Info(string message, CancellationToken token, int interval, int delay, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			Info(() => message, token, interval, delay, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// Starts a background loop and returns at once. The loop waits delay ms, then logs
		/// message() every interval ms until token is cancelled. For example, delay 0 and interval
		/// 5000 log at 0 s, 5 s, 10 s and so on. Caller details are captured once, at this call.
		/// </summary>
		public static void Info(Func<string> message, CancellationToken token, int interval, int delay, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			// The task is not returned, so callers cannot await or observe it.
			Task.Run(async () =>
				{
					// Cancellation during either delay throws TaskCanceledException, which ends
					// the loop.
					await Task.Delay(delay, token).ConfigureAwait(false);
					while (!token.IsCancellationRequested)
					{
						// message() is evaluated fresh each round on a thread-pool thread; if it
						// throws, the loop ends.
						Info(message(), memberName, sourceFilePath, sourceLineNumber);
						await Task.Delay(interval, token).ConfigureAwait(false);
					}
				}, token);
		}

		/// <summary>
		/// The message is written at Info, while a plain exception's action is still logged at
		/// Error.
		/// </summary>
		public static void Info(string message, Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Info, message, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Info(string message, object[] args, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Info, message, args, null, memberName, sourceFilePath, sourceLineNumber);
		}
		#endregion

		#region Trace

		public static void Trace(string message, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Trace, message, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// Each string becomes its own Trace entry.
		/// </summary>
		public static void Trace(IEnumerable<string> messages, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Trace, messages, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Trace(string message, Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Trace, message, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Trace(string message, object[] args, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Trace, message, args, null, memberName, sourceFilePath, sourceLineNumber);
		}

		#endregion

		#region Warn

		public static void Warn(string message, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Warn, message, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Warn(IEnumerable<string> messages, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Warn, messages, null, null, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Warn(string message, Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Warn, message, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		/// <summary>
		/// Only the exception's actions are written, and their levels come from GetActions, not
		/// from Warn.
		/// </summary>
		public static void Warn(Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Warn, string.Empty, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		public static void Warn(string message, object[] args, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Warn, message, args, null, memberName, sourceFilePath, sourceLineNumber);
		}

		#endregion

		/// <summary>
		/// Despite its name this behaves exactly like Warn(Exception): empty message, actions at
		/// their own levels.
		/// </summary>
		public static void Log(Exception exception, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			InternalLog(LogLevel.Warn, string.Empty, null, exception, memberName, sourceFilePath, sourceLineNumber);
		}

		#endregion

		#region Internal log

		/// <summary>
		/// Every string shares the args, the exception and the caller details. A non-null exception
		/// would therefore be logged again for each string.
		/// </summary>
		private static void InternalLog(LogLevel logLevel, IEnumerable<string> message, object[] args, Exception ex, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			// ToList runs the sequence once before iterating, and a null sequence produces no
			// entries.
			message?.ToList().ForEach(m => InternalLog(logLevel, m, args, ex, memberName, sourceFilePath, sourceLineNumber));
		}

		private static void InternalLog(LogLevel logLevel, string message, object[] args, Exception ex, [CallerMemberName] string memberName = null, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
		{
			// The prefix comes from the file name and member. For example, /src/Worker.cs with
			// member Run gives "[Worker.Run] ".
			var check = $"[{System.IO.Path.GetFileNameWithoutExtension(sourceFilePath)}.{memberName}] ";
			var loc = $"[L{sourceLineNumber:D3}-T{Thread.CurrentThread.ManagedThreadId:D3}] ";

			// Blank or null messages are dropped. This is how the exception-only overloads avoid
			// an empty text line.
			if (!string.IsNullOrWhiteSpace(message))
			{
				// string.Format runs only when args is given, so a message with literal braces and
				// no args is written unchanged.
				innerLogger.Log(logLevel, check + loc + (args == null ? message : string.Format(message, args)));
			}

			// Without an exception, at most the single message line is written.
			if (ex == null)
			{
				// DOTHING: null exception
				return;
			}

			// Each action becomes one sink call carrying the original exception, so the sink can
			// also record its details.
			foreach (var action in GetActions(ex))
			{
				innerLogger.Log(action.Level, check + loc + action.Messsage, ex);
			}
		}

		/// <summary>
		/// An exception implementing IPersonalizeLogAction supplies its own list, and that branch
		/// is tested first. An AggregateException is flattened and each inner exception is expanded
		/// recursively. Anything else becomes one Error entry with the ClarifyMessage text.
		/// </summary>
		private static IEnumerable<LogAction> GetActions(Exception ex)
		{
			return ex switch
			{
				IPersonalizeLogAction p => p.LogActions,
				AggregateException a => a.Flatten().InnerExceptions.SelectMany(GetActions),
				_ => new[] { new LogAction(LogLevel.Error, ex.ClarifyMessage()) }
			};
		}

		#endregion

		#endregion
	}
}
