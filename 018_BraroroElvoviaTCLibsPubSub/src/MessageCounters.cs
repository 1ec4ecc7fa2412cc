using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;
using System.Threading;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Provides information about messages.
    /// </summary>
    internal class MessageCounters
    {
        /// <summary>
        /// Totals since the last ResetAll; the last-minute fields are cleared separately by
        /// ResetLastMinute.
        /// </summary>
        private long receivedCounter;
        private long sendedCounter;

        private long receivedLastMinuteCounter;
        private long sendedLastMinuteCounter;
        private int maxLastMinuteConcurrency;

        /// <summary>
        /// Gets or sets the maximum permited concurrency.
        /// </summary>
        /// <value>
        /// The maximum permited concurrency.
        /// </value>
        public int MaxPermitedConcurrency { get; set; }

        /// <summary>
        /// Gets the maximum last minute concurrency.
        /// </summary>
        /// <value>
        /// The maximum last minute concurrency.
        /// </value>
        public int MaxLastMinuteConcurrency => maxLastMinuteConcurrency;

        /// <summary>
        /// Resets all counters.
        /// </summary>
        public void ResetAll()
        {
            // Each field is reset on its own, so a reader running alongside may see some fields
            // cleared and others not yet.
            Interlocked.Exchange(ref receivedCounter, 0);
            Interlocked.Exchange(ref sendedCounter, 0);
            Interlocked.Exchange(ref receivedLastMinuteCounter, 0);
            Interlocked.Exchange(ref sendedLastMinuteCounter, 0);
            Interlocked.Exchange(ref maxLastMinuteConcurrency, 0);
        }

        /// <summary>
        /// Resets the counters for last counter.
        /// </summary>
        public void ResetLastMinute()
        {
            Interlocked.Exchange(ref receivedLastMinuteCounter, 0);
            Interlocked.Exchange(ref sendedLastMinuteCounter, 0);
            Interlocked.Exchange(ref maxLastMinuteConcurrency, 0);
        }

        /// <summary>
        /// messages sended.
        /// </summary>
        public void MessageSend()
        {
            // Whole and last-minute send counts always move together.
            sendedCounter.IncrementSafe();
            sendedLastMinuteCounter.IncrementSafe();
        }

        /// <summary>
        /// messages received.
        /// </summary>
        public void MessageReceived(int concurency)
        {
            // Usage is taken as MaxPermitedConcurrency minus the given count, and only a higher
            // value replaces the stored peak; e.g. 100 permitted and 70 passed gives 30, kept if
            // above the current peak.
            Interlocked.Exchange(ref maxLastMinuteConcurrency, Math.Max(maxLastMinuteConcurrency, (MaxPermitedConcurrency - concurency)));
            Interlocked.Increment(ref receivedCounter);
            Interlocked.Increment(ref receivedLastMinuteCounter);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
         => $"In: {receivedCounter:N0}-{receivedLastMinuteCounter:N0} last min | Out: {sendedCounter:N0}-{sendedLastMinuteCounter:N0}";
    }
}
