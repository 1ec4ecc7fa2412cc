/*
 * Queries a local SNMP agent through the SnmpSharpNet-backed client. It makes a version 2 Get of
 * sysDescr and a version 1 walk of the system subtree.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient;
using Braroro.Elvovia.TC.Libs.SnmpClient.SnmpSharpNet;
using Xunit;

namespace Net.Tests
{
    /// <summary>
    /// Needs snmpd on 127.0.0.1:161 with the read community "public" (servers/snmpd.conf).
    /// </summary>
    public class SnmpClientTests
    {
        private const string SysDescr = "1.3.6.1.2.1.1.1.0";

        private static ISnmpClient Client(SnmpVersion version) =>
            TestFactory.Create().UseSnmpClient().ResolveSnmpClient(
                new SnmpClientConfiguration { Host = "127.0.0.1", Port = 161, Community = "public", Version = version, Timeout = 2000, Retry = 1 });

        [Fact]
        public void GetReadsSysDescrFromTheLocalAgent()
        {
            var reply = Client(SnmpVersion.Ver2).CreateRequest().CreatePdu(PduType.Get).AddVariable(SysDescr).Get();

            Assert.StartsWith("Linux", reply[SysDescr].ToString());
        }

        [Fact]
        public void WalkOverSnmpV1StopsAtTheEndOfTheSubtree()
        {
            var reply = Client(SnmpVersion.Ver1).CreateRequest().Walk("1.3.6.1.2.1.1");

            Assert.Contains(SysDescr, reply.Keys);
            // Every returned OID must lie under 1.3.6.1.2.1.1., which shows the walk stopped at
            // the subtree's end instead of running on into later OIDs.
            Assert.All(reply.Keys, oid => Assert.StartsWith("1.3.6.1.2.1.1.", oid));
        }
    }
}
