/*
 * Connection settings for this SNMP client: host, port, community and version are read-only, while
 * timeout, retry and repetition limits are optional and settable.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Lextm.SharpSnmpLib.SnmpClient
{
    public interface ISnmpClientLextmConfiguration
    {
        string Host { get; }
        int Port { get; }
        string Community { get; }
        VersionCode Version { get; }
        int? Timeout { get; set; }
        int? Retry { get; set; }
        int? MaxRepetitions { get; set; }
    }
}
