/*
 * Carries a raw byte array as an IMessage; ProtocolSerializerBase wraps incoming bytes in it and
 * writes Value back out unchanged.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class MessageContainer : IMessage
    {
        public byte[] Value { get; set; }

        public MessageContainer(byte[] value)
        {
            this.Value = value;
        }

        public MessageContainer()
        {
        }
    }
}
