/*
 * SNMP connection settings: host, port, community and version are read-only, and optional timeout,
 * retry and repetition counts are settable.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient
{
    public interface ISnmpClientConfiguration
    {
        string Host { get; }

        int Port { get; }

        string Community { get; }

        SnmpVersion Version { get; }

        int? Timeout { get; set; }

        int? Retry { get; set; }

        int? MaxRepetitions { get; set; }
    }
}
