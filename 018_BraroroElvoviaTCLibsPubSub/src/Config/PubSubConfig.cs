/*
 * Holds the message broker settings for the "MessageBroker" config section. The broker counts as
 * enabled only when BrokerType is non-blank. When it is disabled, IsValid skips every check.
 * Otherwise it gathers the errors it finds and reports them as one exception.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.PubSub.Config
{
    [ConfigSection("MessageBroker")]
    public class PubSubConfig : IPubSubConfig, IsValidable
    {
        public bool IsEnabled => !string.IsNullOrWhiteSpace(BrokerType);

        public string BrokerType { get; set; }

        public bool Singleton { get; set; }

        public bool IsValid(out Exception ex)
        {
            ex = null;

            // A disabled broker is always valid, so a zero MaxConcurrency is accepted there.
            if (!IsEnabled)
                return true;

            var exs = new List<Exception>();

            // Only exactly 0 is rejected; negative values pass this check.
            if (MaxConcurrency == 0)
                exs.Add(new ArgumentException($"{nameof(MaxConcurrency)} can't be 0"));

            // For example, a single failure returns that ArgumentException itself, with no
            // AggregateException wrapper.
            ex = exs.Count switch
            {
                0 => null,
                1 => exs[0],
                _ => new AggregateException(exs)
            };

            return ex == null;
        }

        public int MaxConcurrency { get; set; } = 100;

        public int ConnectRetryTime { get; set; } = 5000;

        public int ConnectRetries { get; set; } = 10;

        public int SendRetries { get; set; } = 5;

        public int SendRetryTime { get; set; } = 100;

    }
}
