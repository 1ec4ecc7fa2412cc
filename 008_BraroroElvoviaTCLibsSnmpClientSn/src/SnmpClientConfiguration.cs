/*
 * Plain settings for the SNMP client, bound from its config section; ToString gives host and port,
 * for example "host:161".
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient;

namespace Braroro.Elvovia.TC.Libs.SnmpClient.SnmpSharpNet
{
  /// <summary>
  /// The SNMP client settings, read from the "SnmpClient" section.
  /// </summary>
  [ConfigSection("SnmpClient")]
  public class SnmpClientConfiguration : ISnmpClientConfiguration
  {
    public string Host { get; set; }

    public int Port { get; set; }

    public string Community { get; set; }

    public SnmpVersion Version { get; set; }

    /// <summary>
    /// Nullable, so an unset Timeout, Retry or MaxRepetitions stays null and can be told apart from
    /// an explicit zero.
    /// </summary>
    public int? Timeout { get; set; }

    public int? Retry { get; set; }

    public int? MaxRepetitions { get; set; }

    public override string ToString() => $"{Host}:{Port}";
  }
}
