/*
 * Returns a DataTable for a named data source and a QueryTypes kind.
 */
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public interface IDiagnosticGatewayAgent
    {
        DataTable Select(string dataSource, QueryTypes queryType);
    }
}
