using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic
{
    /// <summary>
    /// Writes one diagnostic status row; providers resolve it by asset type name.
    /// </summary>
    public interface IDiagnosticInsertCommand : ICommand
    {
    }

    /// <summary>
    /// Queues diagnostic status rows for a batched insert.
    /// </summary>
    public interface IDiagnosticInsertCommand<in T> : IMassiveCommand<T> where T : class
    {
    }

    /// <summary>
    /// Updates one diagnostic status row; providers resolve it by asset type name.
    /// </summary>
    public interface IDiagnosticUpdateCommand : ICommand
    {
    }

    /// <summary>
    /// Queues diagnostic status rows for a batched update.
    /// </summary>
    public interface IDiagnosticUpdateCommand<in T> : IMassiveCommand<T> where T : class
    {
    }

    /// <summary>
    /// Queues diagnostic status rows for a batched merge (insert or update).
    /// </summary>
    public interface IDiagnosticInsertOrUpdateCommand<in T> : IMassiveCommand<T> where T : class
    {
    }
}
