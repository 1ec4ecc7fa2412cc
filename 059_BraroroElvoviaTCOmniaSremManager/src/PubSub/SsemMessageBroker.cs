/*
 * Turns outgoing SSEM messages into ASN.1 PER bytes for the pub/sub broker, which SremSubscriber
 * uses to publish replies.
 */
using Com.Garlabex.Asn1.Runtime;
using Braroro.Ccam.Etsi.Ts103;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using System;

namespace Braroro.Elvovia.TC.Omnia.SremManager.PubSub
{
    public interface ISsemMessageBroker : IPubSubBroker<SSEM, SsemEventArgs> { }

    public sealed class SsemMessageBroker : PubSubBrokerBase<SSEM, SsemEventArgs>, ISsemMessageBroker
    {
        public SsemMessageBroker(IPubSubClient client, IPubSubConfig config)
            : base(client, config)
        {
        }

        protected override byte[] OnSerialize(SSEM message)
        {
            Asn1PerEncodeBuffer encodebuf = new Asn1PerEncodeBuffer(false);
            message.Encode(encodebuf);
            // Copies only the first MsgByteCnt bytes of the encoder's buffer. A 40-byte encoding
            // therefore gives a 40-byte array.
            byte[] result = new byte[encodebuf.MsgByteCnt];
            Array.Copy(encodebuf.Buffer, result, encodebuf.MsgByteCnt);
            return result;
        }
    }
}
