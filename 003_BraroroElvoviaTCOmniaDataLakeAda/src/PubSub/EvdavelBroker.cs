using System;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub
{
    /// <summary>
    /// Sends records as JSON and reads what arrives as a <see cref="CommandActivationCollection"/>,
    /// the only message the data lake sends.
    /// </summary>
    public sealed class EvdavelBroker : PubSubBrokerBase<IData, EvdavelMessageEventArgs>, IEvdavelBroker
    {
        private readonly IJsonSerializer serializer;

        public EvdavelBroker(IPubSubClient client, IPubSubConfig config, IJsonSerializer serializer)
            : base(client, config)
        {
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        protected override byte[] OnSerialize(IData message) => serializer.SerializeBytes(message);

        protected override IData OnDeserialize(byte[] message) => serializer.Deserialize<CommandActivationCollection>(message);
    }
}
