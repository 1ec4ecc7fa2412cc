/*
 * Looks up an enabled line by code in the Utopia ODBC database and returns its row, or null when
 * no enabled row matches.
 */
using System.Data.Odbc;
using System.Linq;
using Dapper;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public class DapperUtopiaLineRepository : ILineRepository
    {
        public UtopiaLineeRif GetByCode(string lineCode)
        {
            var conn = new OdbcConnection("DSN=dbUtopia");
            // ?lineCode? is Dapper's pseudo-positional syntax: it binds the lineCode property as
            // an ODBC positional parameter. trim lets codes stored with padding still match.
            const string query = "SELECT * FROM LINEERIF WHERE trim(CODLINEA) = ?lineCode? AND ABILITATA = 1";
            var properties = new
            {
                // Utopia cannot handle parametrized string queries without specificying the size

                lineCode = new DbString {Value = lineCode, Length = 100}
            };
            return conn.Query<UtopiaLineeRif>(query, properties).FirstOrDefault();
        }
    }
}
