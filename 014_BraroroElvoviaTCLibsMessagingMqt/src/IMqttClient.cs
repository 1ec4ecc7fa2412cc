using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt;

/// <summary>
/// Marker interface so the MQTT implementation can be requested specifically.
/// </summary>
public interface IMqttClient : IPubSubClient
{
}
