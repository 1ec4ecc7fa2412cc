/*
 * Configuration bound from the Database section: the connection list, bulk-command options and a
 * timeout, with lookup of a connection by its DataBase key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    [ConfigSection("Database")]
    public class DatabaseConfig : IDatabaseConfig
    {
        private Dictionary<string, ConnectionData> connections;

        public List<ConnectionData> Connections { get; set; }

        public MassiveCommandOptions MassiveCommand { get; set; }

        public int Timeout { get; set; } = 30;

        public ConnectionData GetConnection(string dataBase)
        {
            // The dictionary is built once, on the first lookup, so later edits to Connections are
            // not seen; duplicate or null DataBase keys make ToDictionary throw.
            if (!(connections ?? (connections = Connections.ToDictionary(x => x.DataBase))).TryGetValue(dataBase, out var connection))
            {
                throw new ArgumentException("Not connection defined for " + dataBase, nameof(dataBase));
            }
            return connection;
        }
    }
}
