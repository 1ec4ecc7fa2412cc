/*
 * Wraps SimpleSnmp behind ISnmpClient, with state kept in three fields: the client, the PDU and
 * the protocol version. CreateRequest must run first. It builds the client from the configuration
 * and fixes the version. CreatePdu then starts a PDU, and AddVariable calls fill its variable list
 * before Get, GetNext or Set send it. Walk needs only CreateRequest. Replies are turned into
 * dictionaries keyed by the OID text. SetConfig takes effect only on the next CreateRequest.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient;
using System;
using System.Collections.Generic;
using SnmpSharpNet;
using PduType = Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient.PduType;
using SnmpVersion = Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient.SnmpVersion;

namespace Braroro.Elvovia.TC.Libs.SnmpClient.SnmpSharpNet
{
  public class SnmpClient : ISnmpClient
  {
    protected ISnmpClientConfiguration config;
    private SimpleSnmp client;
    private Pdu pdu;
    private global::SnmpSharpNet.SnmpVersion version;

    public SnmpClient(ISnmpClientConfiguration config)
    {
      this.config = config;
    }

    public void SetConfig(ISnmpClientConfiguration config)
    {
      this.config = config;
    }

    /// <summary>
    /// These accessors turn a missing CreateRequest or CreatePdu step into a ValidationException
    /// rather than a null dereference.
    /// </summary>
    private SimpleSnmp Client => client ?? throw new ValidationException($"SnmpClient not initialized.");
    private Pdu Pdu => pdu ?? throw new ValidationException($"Pdu not initialized.");

    public ISnmpClient CreateRequest()
    {
      // Port 0, an empty community or an empty host are rejected before any client is built.
      if (config == null || config.Port == 0 || string.IsNullOrEmpty(config.Community) || string.IsNullOrEmpty(config.Host))
        throw new ValidationException("SnmpClient configuration has not been initialized or is not correct.");

      client = new SimpleSnmp(config.Host, config.Port, config.Community);

      // Timeout, Retry and MaxRepetitions are copied only when configured, so unset values keep
      // the SimpleSnmp defaults.
      if (config.Timeout.HasValue)
        client.Timeout = config.Timeout.Value;

      if (config.Retry.HasValue)
        client.Retry = config.Retry.Value;

      if (config.MaxRepetitions.HasValue)
        client.MaxRepetitions = config.MaxRepetitions.Value;

      // The version is mapped here once and reused by every later request until CreateRequest runs
      // again.
      version = GetSnmpVersion(config.Version);

      return this;
    }

    public ISnmpClient CreatePdu(PduType type)
    {
      pdu = new Pdu
      {
        Type = GetPduType(type)
      };

      return this;
    }

    public ISnmpClient AddVariable(string oid)
    {
      Pdu.VbList.Add(new Oid(oid));
      return this;
    }


    public ISnmpClient AddVariable(string oid, dynamic parameter)
    {
      var variables = Pdu.VbList;
      var id = new Oid(oid);

      AsnType value;
      // The match is on the exact runtime type. For example, 5 becomes Integer32, 5u becomes
      // Counter32 and a byte[] becomes OctetString, while 5L or a string throws.
      if (parameter.GetType().Equals(typeof(int)))
        value = new Integer32(parameter);
      else if (parameter.GetType().Equals(typeof(byte[])))
        value = new OctetString(parameter);
      else if (parameter.GetType().Equals(typeof(uint)))
        value = new Counter32(parameter);
      else
        throw new ValidationException($"Invalid type {parameter.GetType()}");

      variables.Add(id, value);
      return this;
    }

    public void ClearVariable()
    {
      Pdu.VbList.Clear();
    }

    public virtual Dictionary<string, object> Get() =>
        ProcessReply(Client.Get(version, pdu));

    public virtual Dictionary<string, object> GetNext() =>
        ProcessReply(Client.GetNext(version, pdu));

    /// <summary>
    /// A non-null reply maps to true, and anything else maps to null, never false.
    /// </summary>
    public virtual bool? Set() =>
        Client.Set(version, pdu) != null ? true : (bool?)null;

    public virtual Dictionary<string, object> Walk(string rootOid) =>
        ProcessReply(Client.Walk(version, rootOid));

    /// <summary>
    /// A null reply stays null, so callers can tell a failed request from an empty result. Keys use
    /// Oid.ToString(), and values stay as AsnType objects.
    /// </summary>
    private static Dictionary<string, object> ProcessReply(Dictionary<Oid, AsnType> reply)
    {
      if (reply == null)
        return null;

      var variables = new Dictionary<string, object>();
      foreach (var kvp in reply)
        variables.Add(kvp.Key.ToString(), kvp.Value);

      return variables;
    }

    /// <summary>
    /// Any enum value that has no mapping, such as an undefined cast value, throws
    /// ArgumentNullException with the value in its message.
    /// </summary>
    private static global::SnmpSharpNet.PduType GetPduType(PduType type) =>
        type switch
        {
          PduType.Get => global::SnmpSharpNet.PduType.Get,
          PduType.GetBulk => global::SnmpSharpNet.PduType.GetBulk,
          PduType.GetNext => global::SnmpSharpNet.PduType.GetNext,
          PduType.Inform => global::SnmpSharpNet.PduType.Inform,
          PduType.Report => global::SnmpSharpNet.PduType.Report,
          PduType.Response => global::SnmpSharpNet.PduType.Response,
          PduType.Set => global::SnmpSharpNet.PduType.Set,
          PduType.Trap => global::SnmpSharpNet.PduType.Trap,
          PduType.V2Trap => global::SnmpSharpNet.PduType.V2Trap,
          _ => throw new ArgumentNullException(string.Format("Invalid type {0}", type)),
        };

    private static global::SnmpSharpNet.SnmpVersion GetSnmpVersion(SnmpVersion version) =>
        version switch
        {
          SnmpVersion.Ver1 => global::SnmpSharpNet.SnmpVersion.Ver1,
          SnmpVersion.Ver2 => global::SnmpSharpNet.SnmpVersion.Ver2,
          SnmpVersion.Ver3 => global::SnmpSharpNet.SnmpVersion.Ver3,
          _ => throw new ArgumentNullException(string.Format("Invalid version {0}", version)),
        };
  }
}
