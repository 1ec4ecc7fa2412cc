/*
 * Declares a broker with a settable MAC address and a replaceable handler for sensor messages.
 */
using Braroro.Elvovia.TC.Libs.Messaging;
using System;

namespace AdamAdapter.Config
{
    interface IAdamMessageBroker
    {
        string MacAddress { get; }
        void SetMacAddress(String macAddress);
        EventHandler<MessageEventArgs> SensorMessage_Arrived { get; set; }
    }
}
