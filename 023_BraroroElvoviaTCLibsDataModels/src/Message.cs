/*
 * Pairs a MessageHeader with an untyped body object; the two-argument constructor sets both, while
 * the empty one leaves them null for serializers to fill.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class Message
    {
        public Message()
        {
        }

        public Message(MessageHeader header, object body)
        {
            this.Head = header;
            this.Body = body;
        }

        public MessageHeader Head { get; set; }

        public object Body { get; set; }
    }
}
