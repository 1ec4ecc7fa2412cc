/*
 * MQTT protocol versions; Unknown, zero, is the configuration default.
 */
namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;

public enum MqttProtocolVersion
{
    Unknown = 0,
    V310 = 3,
    V311 = 4,
    V500 = 5
}
