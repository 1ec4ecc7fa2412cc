/*
 * Binds the MySqlDataLink configuration section to the connection string that MySqlDataLink opens
 * for each query.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Network
{
    [ConfigSection("MySqlDataLink")]
    public class MySqlDataLinkConfig : IMySqlDataLinkConfig
    {
        public string ConnectionString { get; set; }
    }

    public interface IMySqlDataLinkConfig
    {
        string ConnectionString { get; }
    }
}
