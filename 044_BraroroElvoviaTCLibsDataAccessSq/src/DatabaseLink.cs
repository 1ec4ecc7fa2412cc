using Microsoft.Data.Sqlite;

using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient
{
    public class DatabaseLink
        : DatabaseLinkBase<SqliteConnection, SqliteCommand, SqliteDataAdapter, SqliteParameter>, ISqLiteLink
    {
        public DatabaseLink(ICrypter security, IDatabaseConfig config) : base(security, config)
        {
        }

        protected override string CreateConnectionString(ConnectionData connection)
        {
            // Server is used as the folder and Name as the file inside it, joined with the
            // platform's separator, so "/data" and "tc.db" give Data Source=/data/tc.db.
            return $"Data Source={System.IO.Path.Combine(connection.Server, connection.Name)}";
        }
    }
}
