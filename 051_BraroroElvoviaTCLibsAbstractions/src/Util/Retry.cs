/*
 * Runs an action or function repeatedly until it succeeds or the attempt count in RetryOptions
 * runs out, sleeping between attempts and reporting failures through the option callbacks and
 * Logger.
 */
using System.Threading;
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public class RetryOptions
    {
        public string Name { get; set; }
        /// <summary>
        /// By default, up to int.MaxValue attempts are made, five seconds apart, and each failure
        /// is logged.
        /// </summary>
        public int NumRetries { get; set; } = int.MaxValue;
        public TimeSpan RetryInterval { get; set; } = new TimeSpan(0, 0, 5);
        public Action<Exception, int> OnFailure { get; set; } = (ex, retry) =>  Logger.Log(ex, "OnFailure");
        public Action<AggregateException> OnFinalFailure { get; set; } = ex => Logger.Log(ex, "OnFinalFailure");
    }

    public static class Retry
    {
        public static void Execute(Action method) => Execute<object>(() => { method(); return null; }, new RetryOptions());
        public static void Execute(Action method, RetryOptions options) => Execute<object>(() => { method(); return null; }, options);

        public static T Execute<T>(Func<T> method, RetryOptions options)
        {
            List<Exception> exceptions = new List<Exception>();

            // NumRetries counts total attempts; with 0, the method is never called and default is
            // returned without invoking OnFinalFailure.
            for (int index = 0; index < options.NumRetries; index++)
            {
                try
                {
                    Logger.Trace($"{options.Name} Execute {(index == 0 ? "first tentative" : $"retry {index} of {options.NumRetries}")}");
                    return method();
                }
                catch (Exception e)
                {
                    exceptions.Add(e);
                    options.OnFailure?.Invoke(e, index);
                }
                Logger.Trace($"{options.Name} Wait {options.RetryInterval}");
                // The sleep follows every failed attempt, including the last. For example, three
                // failing attempts with 5-second intervals take about 15 seconds before
                // OnFinalFailure receives an AggregateException of three.
                Thread.Sleep(options.RetryInterval);
            }
            if (exceptions.Count > 0)
                options.OnFinalFailure?.Invoke(new AggregateException(exceptions));
            return default(T);
        }
    }
}
