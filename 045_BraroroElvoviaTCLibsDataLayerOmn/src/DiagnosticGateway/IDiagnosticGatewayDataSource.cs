using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    ///     Interface for Diagnostic gateway dto.
    /// </summary>
    public interface IDiagnosticGatewayDataSource
    {
        /// <summary>
        ///     Get sp return data.
        /// </summary>
        DataTable Execute();
    }
}
