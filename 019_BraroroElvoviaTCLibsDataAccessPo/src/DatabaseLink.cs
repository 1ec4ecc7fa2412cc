/*
 * Supplies PostgreSQL connections to the generic database link base. It builds an Npgsql
 * connection string from the connection data and opens connections from a data source. Data
 * sources are cached per connection string in a static dictionary that all instances share, so
 * links with the same settings reuse one data source.
 */
namespace Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL
{
    using global::Npgsql;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;

    public class DatabaseLink : DatabaseLinkBase<NpgsqlConnection, NpgsqlCommand,
        NpgsqlDataAdapter, NpgsqlParameter>, IPostgreSqlLink
    {
        /// <summary>
        /// This is concurrent because it is static and shared. GetOrAdd may run the factory more
        /// than once under a race, but only one stored data source is kept per key.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, NpgsqlDataSource> dataSources = new System.Collections.Concurrent.ConcurrentDictionary<string, NpgsqlDataSource>();

        #region Constructor

        public DatabaseLink(ICrypter security, IDatabaseConfig config)
            : base(security, config)
        {
        }
        #endregion

        #region Overrides

        protected override string CreateConnectionString(ConnectionData connection)
        {
            // For example, Server db and Port 5432 give "Server = db;Port = 5432;Database = ...",
            // with values inserted unescaped.
            return "Server = " + connection.Server + ";" +
                                $"Port = {connection.Port};" +
                                "Database = " + connection.Name + ";" +
                                "User Id = " + connection.Username + ";" +
                                "Password = " + connection.Password;
        }

        protected override NpgsqlConnection NewConnection
        {
            get
            {
                // The geometry mapping is set on the data source, one per connection string, so
                // every connection opened from it reads and writes spatial values.
                var connection = dataSources.GetOrAdd(ConnectionString, cs => new NpgsqlDataSourceBuilder(cs).UseNetTopologySuite().Build()).OpenConnection();

                return connection;
            }
        }
        #endregion
    }
}
