/*
 * Settable connection settings for an SNMP client: host, port, community, protocol version and
 * optional retry, timeout and max-repetitions values. ToString gives "host:port", so Host "router"
 * with Port 161 prints "router:161".
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Lextm.SharpSnmpLib.SnmpClient
{
	public class SnmpClientLextmConfiguration : ISnmpClientLextmConfiguration
	{
		#region Implementation of ISnmpClientLextmConfiguration

		public string Host { get; set; }

		public int Port { get; set; }

		public string Community { get; set; }

		public VersionCode Version { get; set; }

		public int? Retry { get; set; }

		public int? Timeout { get; set; }

		public int? MaxRepetitions { get; set; }

		#endregion

		#region Methods

		public override string ToString()
		{
			return $"{Host}:{Port}";
		}

		#endregion
	}
}
