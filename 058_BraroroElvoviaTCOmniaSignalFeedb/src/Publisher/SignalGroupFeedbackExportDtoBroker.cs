/*
 * Publishes and receives SignalGroupFeedbackExportDto messages through the pub/sub base broker,
 * supplying only byte conversion and a validity check. Outgoing payloads are serialized to a JSON
 * string by the injected serializer and encoded as ASCII bytes; incoming bytes go straight to the
 * serializer's byte deserializer. IsValid rejects only null, which is what MessageReceiver returns
 * for an unknown controller.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter.Publisher
{
    using System;
    using System.Text;
    using System.Text.Json;
    using Braroro.Elvovia.Libs.Serialization;
    using Braroro.Elvovia.TC.Libs.PubSub;
    using Braroro.Elvovia.TC.Libs.PubSub.Config;

    /// <summary>Message bus based publisher/subscriber.</summary>
    public sealed class SignalGroupFeedbackExportDtoBroker : PubSubBrokerBase<SignalGroupFeedbackExportDto, MessageEventArgs>, ISignalGroupFeedbackExportDtoBroker, IDisposable
    {
        private readonly IJsonSerializer serializer;

        /// <summary>
        /// Initializes a new instance of the <see cref="SignalGroupFeedbackExportDtoBroker"/> class.
        /// </summary>
        /// <param name="client">PubSubClient.</param>
        /// <param name="config">PubSubConfig.</param>
        /// <param name="serializer">Serializer.</param>
        public SignalGroupFeedbackExportDtoBroker(IPubSubClient client, IPubSubConfig config, IJsonSerializer serializer)
            : base(client, config)
        {
            // A null serializer fails construction with ArgumentNullException rather than at the
            // first message.
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        /// <inheritdoc/>
        protected override byte[] OnSerialize(SignalGroupFeedbackExportDto message) => Encoding.ASCII.GetBytes(this.serializer.Serialize(message));

        /// <inheritdoc/>
        protected override SignalGroupFeedbackExportDto OnDeserialize(byte[] message) => this.serializer.Deserialize<SignalGroupFeedbackExportDto>(message);

        /// <inheritdoc/>
        protected override bool IsValid(SignalGroupFeedbackExportDto message) => message != null;
    }
}
