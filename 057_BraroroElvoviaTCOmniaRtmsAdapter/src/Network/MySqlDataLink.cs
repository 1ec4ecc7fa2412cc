/*
 * Runs a SQL text query against the RTMS MySQL database and returns its rows as a DataTable,
 * opening a new connection for each call.
 */
using System;
using System.Data;
using MySqlConnector;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Network
{
    /// <summary>
    /// Opens a connection per query, with the connection string of the "MySqlDataLink" section.
    /// </summary>
    public class MySqlDataLink : IMySqlDataLink
    {
        private readonly IMySqlDataLinkConfig config;

        public MySqlDataLink(IMySqlDataLinkConfig config)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public DataTable ExecuteQuery(string query)
        {
            // Fill opens the closed connection and closes it afterwards; the using blocks dispose
            // both the adapter and the connection even when Fill throws.
            using (var connection = new MySqlConnection(config.ConnectionString))
            using (var adapter = new MySqlDataAdapter(query, connection))
            {
                var table = new DataTable();
                // The table comes back filled with the query's result rows; an empty result gives
                // a table with columns but no rows.
                adapter.Fill(table);
                return table;
            }
        }
    }
}
