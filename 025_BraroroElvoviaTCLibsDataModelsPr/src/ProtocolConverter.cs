/*
 * Converts between data-model objects and protobuf messages through a resolved AutoMapper
 * instance. Whole Message entities travel as raw bytes. Any other object is wrapped in an
 * AnyObject, which holds the assembly-qualified type name and the serialized bytes. Its
 * counterpart type comes from a one-to-one type table that is gathered once from the registered
 * mappers that implement IDataModelMapping.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using AutoMapper;
using Google.Protobuf;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
  public class ProtocolConverter : IProtocolConverter, IProtocolSerializer
  {
    private readonly IMapperResolver mapper;
    private Dictionary<Type, Type> oneToOneMappings;
    /// <summary>
    /// The table is built on first use. The lock and recheck happen inside GetOneToOneMappings, and
    /// this property stores the returned dictionary in the field.
    /// </summary>
    private Dictionary<Type, Type> OneToOneMappings => oneToOneMappings ?? (oneToOneMappings = GetOneToOneMappings());
    private readonly object lockObj = new object();

    public ProtocolConverter(IMapperResolver mapper)
    {
      this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
    }

    public T GetMessage<T>(IMessage message) where T : Google.Protobuf.IMessage
    {
      return mapper.Map<T>(message);
    }

    /// <summary>
    /// Passes the runtime type of the message as the source type, so the map is chosen from the
    /// concrete message class rather than from the declared parameter type.
    /// </summary>
    public T GetMessage<T>(Google.Protobuf.IMessage message) where T : IMessage
    {
      return (T)mapper.Map(message, message.GetType(), typeof(T));
    }

    public byte[] Serialize(DataModels.Message entity)
    {
      var message = mapper.Map<Message>(entity);
      return message.ToByteArray();
    }

    public DataModels.Message Deserialize(byte[] entityBytes)
    {
      var protobufMessage = new Message();
      protobufMessage.MergeFrom(entityBytes);
      return mapper.Map<DataModels.Message>(protobufMessage);
    }

    public object ToObject(AnyObject value)
    {
      // The type name must resolve through Type.GetType. ToAny writes the assembly-qualified name
      // so that it resolves outside this assembly.
      var anyType = Type.GetType(value.Type) ?? throw new ArgumentException($"Type not found: {value.Type}");
      // The lookup runs before the message check, so a type with no table entry fails with the
      // mapping error even if it is not a protobuf message.
      var sourceType = GetMapping(anyType);

      if (!typeof(Google.Protobuf.IMessage).IsAssignableFrom(anyType))
      {
        throw new ArgumentException($"{anyType.FullName} is not a Protocol Buffers message");
      }

      Google.Protobuf.IMessage message = (Google.Protobuf.IMessage)Activator.CreateInstance(anyType);
      message.MergeFrom(value.Value);

      return mapper.Map(message, anyType, sourceType);
    }

    public AnyObject ToAny(object value)
    {
      // ToAny looks up data-model types and ToObject looks up protobuf types, so a round trip
      // needs both directions present as keys in the table.
      var sourceType = GetMapping(value.GetType());
      var message = (Google.Protobuf.IMessage)mapper.Map(value, value.GetType(), sourceType);

      return ToAny(message);
    }

    public AnyObject ToAny(Google.Protobuf.IMessage value)
    {
      AnyObject anyObject = new AnyObject
      {
        Type = value.GetType().AssemblyQualifiedName,
        Value = ByteString.CopyFrom(value.ToByteArray())
      };
      return anyObject;
    }

    private Type GetMapping(Type type)
    {
      return OneToOneMappings.GetOrDefault(type) ?? throw new ArgumentException($"One to One mapping not found for {type.FullName}");
    }

    private Dictionary<Type, Type> GetOneToOneMappings()
    {
      lock (lockObj)
      {
        if (oneToOneMappings != null)
        {
          return oneToOneMappings;
        }

        // ToDictionary throws if two mappers register the same source type. An empty or null
        // mapper list fails through NotNullOrEmpty with the given message.
        var result = mapper.Mappers.NotNullOrEmpty(() => "Not IMapperConfig register").Where(x => x is IDataModelMapping).SelectMany(m => m.OneToOneMappings).ToDictionary(k => k.Key, v => v.Value);

        Logger.Debug($"Protocol Buffers is using: {result.Count} One To One Mappings");

        return result;
      }
    }
  }
}
