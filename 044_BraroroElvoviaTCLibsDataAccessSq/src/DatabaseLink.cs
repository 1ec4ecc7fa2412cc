using System.Data.SQLite;

using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient
{
    public class DatabaseLink
        : DatabaseLinkBase<SQLiteConnection, SQLiteCommand, SQLiteDataAdapter, SQLiteParameter>, ISqLiteLink
    {
        public DatabaseLink(ICrypter security, IDatabaseConfig config) : base(security, config)
        {
        }

        protected override string CreateConnectionString(ConnectionData connection)
        {
            // Server is used as the folder and Name as the file inside it, joined with a
            // backslash, so "C:\\Data" and "tc.db" give Data Source=C:\\Data\\tc.db.
            return $"Data Source={connection.Server}\\{connection.Name}; Version=3; providerName=System.Data.SQLite;";
        }
    }
}
