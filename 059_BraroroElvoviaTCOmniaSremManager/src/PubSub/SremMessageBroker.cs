/*
 * Turns incoming pub/sub payloads into SREM objects by ASN.1 PER decoding. The broker base class
 * does the transport. A payload that fails to decode is logged and becomes null, which IsValid
 * reports as invalid.
 */
using Com.Garlabex.Asn1.Runtime;
using Braroro.Ccam.Etsi.Ts103;
using braroro.elvovia.its.etsi.ts;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using System;

namespace Braroro.Elvovia.TC.Omnia.SremManager.PubSub
{
    public interface ISremMessageBroker : IPubSubBroker<SREM, SremEventArgs> { }

    public sealed class SremMessageBroker : PubSubBrokerBase<SREM, SremEventArgs>, ISremMessageBroker
    {
        public SremMessageBroker(IPubSubClient client, IPubSubConfig config)
            : base(client, config)
        {
        }

        protected override SREM OnDeserialize(byte[] message)
        {
            Asn1PerDecodeBuffer decodebuf = new Asn1PerDecodeBuffer(message, false);
            SREM srem = new SREM();
            try
            {
                srem.Decode(decodebuf);
            }
            catch
            {
                // BitConverter writes bytes as dash-separated hex, so the bytes 0x0A and 0x1B
                // become "0A-1B"; removing the dashes logs "0A1B".
                Logger.Error($"Fail to deserialze SREM, payload hex: {BitConverter.ToString(message).Replace("-", "")}");
                return null;
            }

            return srem;
        }

        protected override bool IsValid(SREM message)
        {
            return message != null;
        }
    }
}
