/*
 * Defines the serialization choice a microservice reads; Protobuf starts at 1, not 0.
 */
namespace Braroro.Elvovia.TC.Libs.MicroserviceChassis.Config
{
    public enum SerializationType { Protobuf = 1, DataModelSerialiation, None }

    public interface IMicroserviceConfig
    {
        SerializationType SerializationType { get; }
    }
}
