using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.OperationStatus
{
    /// <summary>
    /// Command that inserts an operative status.
    /// </summary>
    public interface IOperativeStatusInsert : ICommand<CameraOperativeStatusDto>
    {
    }
}
