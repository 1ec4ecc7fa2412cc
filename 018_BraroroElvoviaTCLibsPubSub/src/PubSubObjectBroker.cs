using System;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.PubSub.Config;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Publish/subscribe message broker implementation for publish and subscribe <see cref="object"/>
    /// messages on a topic-based PubSub system.
    /// </summary>
    public sealed class PubSubObjectBroker : PubSubBrokerBase<object, MessageObjectEventArgs>, IMessageBroker
    {
        /// <summary>
        /// This single serializer instance handles both directions of every message the broker
        /// sends or receives.
        /// </summary>
        private readonly IBinarySerializer serializer;

        /// <summary>
        /// Initializes a new instance of the <see cref="PubSubObjectBroker"/> class.
        /// </summary>
        /// <param name="client">The <see cref="IPubSubClient"/> implementation.</param>
        /// <param name="config">Represents the PubSub configuration.</param>
        /// <param name="serializer">Represents the message serializer.</param>
        public PubSubObjectBroker(IPubSubClient client, IPubSubConfig config, IBinarySerializer serializer)
            : base(client, config)
        {
            // The serializer is checked here rather than on first use, so a broker can never exist
            // without one. Client and config are passed to the base constructor before this check
            // runs.
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        /// <inheritdoc/>
        protected override byte[] OnSerialize(object message)
        {
            // Outgoing messages are turned into bytes entirely by the injected serializer; this
            // broker adds no framing or topic data.
            return serializer.Serialize(message);
        }

        /// <inheritdoc/>
        protected override object OnDeserialize(byte[] message)
        {
            // The result is returned as a plain object, so callers must cast it to the concrete
            // type they expect.
            return serializer.Deserialize(message);
        }
    }
}
