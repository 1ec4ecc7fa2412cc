/*
 * Fetches the LINK row for a signal group at an intersection from the Utopia ODBC database, or
 * null when none matches. Only the three selected columns fill UtopiaLink.
 */
using System.Data.Odbc;
using System.Linq;
using Dapper;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public class DapperUtopiaLinkRepository : ILinkRepository
    {
        public UtopiaLink Get(double signalGroupId, double intersectionCode)
        {
            return new OdbcConnection("DSN=dbUtopia").Query<UtopiaLink>(
                "SELECT MIORI8,SENSO8,LINKK8 FROM LINK WHERE GRUPPO = ?signalGroupId? AND MIDES8 = ?intersectionCode?",
                new {signalGroupId, intersectionCode}).FirstOrDefault();
        }
    }
}
