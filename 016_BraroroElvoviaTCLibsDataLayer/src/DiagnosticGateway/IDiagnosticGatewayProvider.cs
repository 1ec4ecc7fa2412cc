/*
 * Data source counterpart of IDiagnosticGatewayAgent with the same single Select.
 */
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    public interface IDiagnosticGatewayProvider
    {
        DataTable Select(string dataSource, QueryTypes queryType);
    }
}
