using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient
{
    /// <summary>
    /// Microsoft.Data.Sqlite ships no data adapter; the base adapter fills a DataSet from any
    /// provider's command, so this only hands it the select command.
    /// </summary>
    public class SqliteDataAdapter : DbDataAdapter
    {
        public SqliteDataAdapter(SqliteCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}
