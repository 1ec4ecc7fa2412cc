namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    using System;
    using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

    public static class EventHandlerExtensions
    {
        /// <summary>
        /// Calls each handler in turn; one that throws never stops the rest. Its exception goes to
        /// exceptionHandler, or to the log when none is given.
        /// </summary>
        public static void SafeInvoke<TEventArgs>(this EventHandler<TEventArgs> handler, object sender, TEventArgs e, Action<Exception> exceptionHandler = null)
        {
            handler.GetInvocationList().ForEachSafe(h => ((EventHandler<TEventArgs>)h)(sender, e), exceptionHandler ?? (ex => Logger.Error(ex)));
        }
    }
}
