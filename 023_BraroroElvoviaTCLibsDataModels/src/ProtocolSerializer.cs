/*
 * Two IProtocolSerializer implementations over an injected IBinarySerializer. ProtocolSerializer
 * encodes the whole Message, header included, and decodes bytes back into a Message.
 * ProtocolSerializerBase works on the body only: it writes body bytes and, on reading, wraps raw
 * bytes in a MessageContainer under the header from DataModelVersion.GetHeader without decoding
 * them.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using Braroro.Elvovia.Libs.Serialization;

    public class ProtocolSerializer : IProtocolSerializer
    {
        private readonly IBinarySerializer serializer;

        public ProtocolSerializer(IBinarySerializer serializer)
        {
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        public byte[] Serialize(Message entity)
        {
            return this.serializer.Serialize(entity);
        }

        public Message Deserialize(byte[] entityBytes)
        {
            return this.serializer.Deserialize<Message>(entityBytes);
        }
    }

    public class ProtocolSerializerBase : IProtocolSerializer
    {
        private readonly IBinarySerializer serializer;

        public ProtocolSerializerBase(IBinarySerializer serializer)
        {
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
        }

        /// <summary>
        /// The bytes are not decoded here; whoever receives the Message has to unpack the
        /// MessageContainer.
        /// </summary>
        public Message Deserialize(byte[] entityBytes)
        {
            return new Message()
            {
                Head = DataModelVersion.GetHeader(),
                Body = new MessageContainer(entityBytes),
            };
        }

        public byte[] Serialize(Message entity)
        {
            // A MessageContainer body already holds encoded bytes, so they are returned as they
            // are, which makes Deserialize followed by Serialize give back the same bytes; any
            // other body is serialized, and the header is dropped in both cases.
            var container = entity.Body as MessageContainer;
            return container == null ? this.serializer.Serialize(entity.Body) : container.Value;
        }
    }
}
