/*
 * Describes database settings: a settable connection list, lookup by database name,
 * massive-command options and a timeout.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public interface IDatabaseConfig
    {
        List<ConnectionData> Connections { get; set; }

        MassiveCommandOptions MassiveCommand { get; }

        ConnectionData GetConnection(string dataBase);

        int Timeout { get; }
    }
}
