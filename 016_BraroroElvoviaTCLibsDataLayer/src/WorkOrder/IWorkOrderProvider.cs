/*
 * Has the same signature as IWorkOrderAgent: insert one Command and report success as a bool.
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.WorkOrder
{
    public interface IWorkOrderProvider
    {
        bool Insert(Command command);
    }
}
